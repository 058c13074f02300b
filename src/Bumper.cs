/*
 * Pushes a Player-tagged body away when it collides with this bumper, then raises the hit event.
 */
using UnityEngine;
using UnityEngine.Events;

public class Bumper : MonoBehaviour
{
    [SerializeField] private UnityEvent OnHit;

    private void OnCollisionEnter(Collision collision)
    {
        if (!collision.gameObject.CompareTag("Player"))
        {
            return;
        }
        Rigidbody rb = collision.gameObject.GetComponent<Rigidbody>();
        Vector3 direction = transform.position - collision.GetContact(0).point;
        // Negating the contact-to-centre vector points the push outward; its unnormalised length
        // also scales the force.
        rb.AddForce(-direction * 75);
        OnHit.Invoke();
    }
}
