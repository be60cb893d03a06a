/*
 * Moves this object along a wandering path with no target. Start caches the transform in x31. Each
 * frame Update picks a turn from position bands: pitch inside z 100 to 2300.1, otherwise
 * one-degree Euler steps by height band 15.1 to 400.1. It steers back when x leaves -300.1 to
 * 1000.1, with a 1 in 999 alternate left step, then moves forward 5.1 units a second.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class Feighteen : MonoBehaviour
{
    public Transform x31;
    public float x_axis;
    public float speed31 = 5.1f;
    public float y_axis = 100.1f;
    public float rotates = 15.1f;
    private float direction1 = 10.1f;

    private void Start()
    {
        x31 = GetComponent<Transform>();
    }

    private void Update()
    {
        // The integer upper bound is excluded, so chance is 1 to 999.
        var chance = UnityEngine.Random.Range(1, 1000);
        if (x31.position.z < 2300.1f && x31.position.z > 100)
        {
            direction1 += 10.1f;
            // x_axis, 0 unless set in the inspector, is the turn here in degrees a second.
            x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime);
        }
        else if (x31.position.y < 400.1f && x31.position.y > 15.1f)
        {
            // Rotate takes Euler degrees, so this is about one degree per frame.
            x31.Rotate(transform.TransformDirection(Vector3.left));
        }
        else // down
        {
            x31.Rotate(transform.TransformDirection(Vector3.down));
        }

        // Both x checks run after the band turn, so a frame can apply two or three rotations.
        if (x31.position.x < -300.1f)
        {
            if (chance == 30)
                x31.Rotate(transform.TransformDirection(Vector3.left));
            else
            {
                x31.Rotate(transform.TransformDirection(Vector3.down));
                x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime);
            }
        }
        else if (x31.position.x > 1000.1f)
        {
            if (chance == 50)
                x31.Rotate(transform.TransformDirection(Vector3.left));
            else
            {
                x31.Rotate(transform.TransformDirection(Vector3.right));
                x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime);
            }
        }

        direction1 += 1.1f;
        x31.Translate(Vector3.forward * speed31 * Time.deltaTime);
    }
}
