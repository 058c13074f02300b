/*
 * Returns the ball to a fixed point when a Player-tagged collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.Events;

public class BallReset : MonoBehaviour
{
    [SerializeField] private UnityEvent OnReset;
    [SerializeField] private Transform ball;
    [SerializeField] private Vector3 resetPosition;

    private void OnTriggerEnter(Collider collider)
    {
        if (!collider.CompareTag("Player"))
        {
            return;
        }
        ball.position = resetPosition;
        // Clears velocity so the ball does not keep moving after being placed.
        ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        OnReset.Invoke();
    }
}
