/*
 * Turns a hinge joint into a mouse-driven flipper: Start limits its angle to the resting-to-target
 * range, Update aims its spring at the target while the button is held, and Player-tagged
 * collisions raise the hit event.
 */
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(HingeJoint))]
public class Flipper : MonoBehaviour
{
    [SerializeField] private UnityEvent OnHit;
    private HingeJoint hinge;
    [SerializeField] private int mouseButton;   // 0 = left mouse button, 1 = right
    [SerializeField] private float restingPosition;
    [SerializeField] private float targetPosition;
    private void Start()
    {
        hinge = GetComponent<HingeJoint>();
        // JointLimits is a struct, so the copy is edited and then assigned back.
        JointLimits limits = hinge.limits;
        limits.min = restingPosition;
        limits.max = targetPosition;
        hinge.limits = limits;
        hinge.useLimits = true;
    }

    private void Update()
    {
        JointSpring spring = hinge.spring;
        // Resetting to rest every frame returns the flipper once the button is released.
        spring.targetPosition = restingPosition;
        if (Input.GetMouseButton(mouseButton))
        {
            spring.targetPosition = targetPosition;
        }
        hinge.spring = spring;
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (!collision.gameObject.CompareTag("Player"))
        {
            return;
        }
        OnHit.Invoke();
    }
}
