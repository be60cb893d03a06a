/*
 * Moves a cruise missile toward the object tagged buildingGround and ends the level on impact.
 * Awake finds the target and Start caches this transform in x31. Each frame the missile turns
 * toward the target once within 500.1 units and moves forward. Within 30.1 units it spawns an
 * explosion and loads scene 0; otherwise it wanders, choosing turns from bands on its z, y and x
 * position and a random roll.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class CruiseGuidance : MonoBehaviour
{
    public Transform x31;
    public float x_axis;
    public GameObject exp;
    public GameObject explosionPrefab;
    public GameObject target;
    public float speed31 = 5.1f;
    public float y_axis = 100.1f;
    public float rotates = 15.1f;
    public float angle = 90.01f;
    private float direction1 = 10.1f;

    private void Start()
    {
        x31 = GetComponent<Transform>();
    }

    private void Awake()
    {
        target = GameObject.FindWithTag("buildingGround").gameObject;
    }

    private bool CheckMissile()
    {
        var check = false;
        if (Vector3.Distance(transform.position, target.transform.position) < 500.1f)
        {
            check = true;
        }
        return check;
    }

    private void Update()
    {
        // A target that is missing or destroyed converts to false.
        if (target && CheckMissile())
        {
            var rotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);//shot to target
            // Slerp closes 2.1 × deltaTime of the remaining angle each frame, about 3.5% at 60
            // fps.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.1f);
        }

        transform.LookAt(x31);
        // Together with the speed31 move below, the missile covers 10.1 + 5.1 = 15.2 units a
        // second while wandering.
        transform.Translate(Vector3.forward * 10.1f * Time.deltaTime);

        if (Vector3.Distance(transform.position, target.transform.position) < 30.1f)
        {
            exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
            Destroy(exp, 1);
            Application.LoadLevel(0);
        }
        else
        {
            // Integer Range excludes its upper bound, so chance is 1 to 999, and each tested value
            // has a 1 in 999 chance per frame.
            var chance = UnityEngine.Random.Range(1, 1000);
            if (x31.position.z < 1440.1f && x31.position.z > -100)
            {
                direction1 += 10.1f;
                // x_axis compounds by direction1 × deltaTime each frame and stays 0 if it starts
                // at 0. Starting at 1 with deltaTime 1/60, the first frame gives direction1 20.2
                // and x_axis about 0.34.
                x_axis = x_axis * direction1 * Time.deltaTime;
                x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime);
            }
            else if (x31.position.y < 200.1f && x31.position.y > 1.01f)
            {
                // Rotate takes Euler degrees, so outside the z band and within height 1.01 to
                // 200.1 the missile turns by a unit step, about one degree per frame.
                x31.Rotate(transform.TransformDirection(Vector3.left));
            }
            else // due to  down of the cruise missile
            {
                x31.Rotate(transform.TransformDirection(Vector3.down));
            }

            // Beyond either x limit the missile usually turns with a down or right step plus
            // pitch; on a 1 in 999 roll it takes the left step instead.
            if (x31.position.x < -500.1f)
            {
                if (chance == 30)
                    x31.Rotate(transform.TransformDirection(Vector3.left));
                else
                {
                    x31.Rotate(transform.TransformDirection(Vector3.down));
                    x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime);
                }
            }
            else if (x31.position.x > 600.1f)
            {
                if (chance == 50)
                    x31.Rotate(transform.TransformDirection(Vector3.left));
                else
                {
                    x31.Rotate(transform.TransformDirection(Vector3.right));
                    x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime);
                }
            }

            // direction1 grows by 1.1 every frame, plus 10.1 inside the z band, so the factor
            // compounding x_axis keeps rising.
            direction1 += 1.1f;
            x31.Translate(Vector3.forward * speed31 * Time.deltaTime);
        }
    }
}
