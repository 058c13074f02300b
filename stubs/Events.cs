// A plain stand-in for the Unity engine's events.
global using UnityEvent = System.Action;
namespace UnityEngine.Events;
