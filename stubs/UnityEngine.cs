// A plain stand-in for the Unity engine: what src/ calls, with no physics.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine;

public static class Vector3Extensions
{
    extension(Vector3)
    {
        public static Vector3 zero => Vector3.Zero;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class GameObject : Component
{
    public string tag;
    public List<Component> components = [];

    public GameObject() { gameObject = this; AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    // Calls the method on each component; the scripts' messages are all private.
    public void SendMessage(string methodName, params object[] values)
    {
        foreach (Component component in components)
        {
            // A method that is not found is skipped silently here, unlike Unity, which by default
            // logs an error when nothing receives the message.
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, values);
        }
    }
}

public class MonoBehaviour : Component { }
public class Transform : Component { public Vector3 position; }
public class Collider : Component { }
public class SpringJoint : Component { public float maxDistance; }
public class HingeJoint : Component { public JointLimits limits; public bool useLimits; public JointSpring spring; }
public struct JointLimits { public float min, max; }
public struct JointSpring { public float targetPosition; }
public record struct ContactPoint(Vector3 point);
public enum KeyCode { None, Space }
public class SerializeField : Attribute { }
public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
/// <summary>
/// The force goes straight into velocity at once, unlike Unity, which applies it at the next
/// physics step, scaled by mass.
/// </summary>
public class Rigidbody : Component { public Vector3 velocity; public void AddForce(Vector3 force) => velocity += force; }
public record Collision(GameObject gameObject, ContactPoint[] contacts) { public ContactPoint GetContact(int index) => contacts[index]; }

public static class Input
{
    public static bool[] mouseButtons = new bool[3];
    public static KeyCode keyDown;
    public static bool GetMouseButton(int button) => mouseButtons[button];
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}
