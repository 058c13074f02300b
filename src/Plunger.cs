/*
 * Fires a spring-joint plunger by dropping its slack from 2 to 0 on the frame Space is pressed.
 */
using UnityEngine;

public class Plunger : MonoBehaviour
{
    private GameObject ball;
    private SpringJoint springJoint;

    private void Start()
    {
        springJoint = GetComponent<SpringJoint>();
    }

    private void Update()
    {
        springJoint.maxDistance = 2;
        if (Input.GetKeyDown(KeyCode.Space))
        {
            springJoint.maxDistance = 0;
        }
    }
}
