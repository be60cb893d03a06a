/*
 * Moves a cruise missile toward the object tagged buildingGround and loads scene 1 on impact.
 * Awake finds the target and Start caches this transform in x31. Each frame it turns toward the
 * target once within 500.1 units and moves forward. Within 30.1 units it explodes; otherwise it
 * wanders through position bands with narrower limits: z -100 to 1350.1, and x turning back below
 * -300.1 or above 600.1.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class CruiseGuidance2 : MonoBehaviour
{
    public Transform x31;
    public float x_axis;
    public GameObject exp;
    public GameObject explosionPrefab;
    public GameObject target;
    public float speed31 = 5.1f;
    public float y_axis = 100.1f;
    public float rotates = 15.1f;
    public float angle = 270.01f;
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
        if (target && CheckMissile())
        {
            // Rotate the missile towards the target
            var rotation = Quaternion.LookRotation(
                target.transform.position - transform.position, Vector3.up);
            // The blend factor 2.1 × deltaTime closes about 3.5% of the remaining angle per frame
            // at 60 fps.
            transform.rotation =
                Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.1f);
        }

        transform.LookAt(x31);
        // Together with the speed31 move at the end, the missile covers 10.1 + 5.1 = 15.2 units a
        // second while wandering.
        transform.Translate(Vector3.forward * 10.1f * Time.deltaTime);

        if (Vector3.Distance(transform.position, target.transform.position) < 30.1f)
        {
            exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
            Destroy(exp, 1);
            Application.LoadLevel(1);
        }
        else       // cruise missile has following movements
        {
            // chance falls in 1 to 999 because the integer upper bound is excluded, so each tested
            // value has a 1 in 999 chance per frame.
            var chance = UnityEngine.Random.Range(1, 1000);
            if (x31.position.z < 1350.1f && x31.position.z > -100)
            {
                direction1 += 10.1f;
                // x_axis compounds by direction1 × deltaTime every frame and stays 0 if it starts
                // at 0; starting at 1 at 60 fps, the first frame gives about 0.34.
                x_axis = x_axis * direction1 * Time.deltaTime;
                // Unlike CruiseGuidance, the pivot is the world origin, so this swings the
                // missile's position around the origin as well as turning it about its up axis.
                x31.RotateAround(Vector3.zero, x31.up, x_axis * Time.deltaTime); // Rotate along axis
            }
            else if (x31.position.y < 200.1f && x31.position.y > 1.01f) //rotating down then up
            {
                // Rotate takes Euler degrees, so each frame in this height band turns the missile
                // about one degree.
                x31.Rotate(transform.TransformDirection(Vector3.left));
            }
            else // down
            {
                x31.Rotate(transform.TransformDirection(Vector3.down));
            }

            if (x31.position.x < -300.1f)
            {
                if (chance == 30)//randomly rotating
                    x31.Rotate(transform.TransformDirection(Vector3.left));
                else
                {
                    x31.Rotate(transform.TransformDirection(Vector3.down));
                    x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime); // Rotate around axis
                }
            }
            else if (x31.position.x > 600.1f)
            {
                if (chance == 50)//randomly rotating
                    x31.Rotate(transform.TransformDirection(Vector3.left));
                else
                {
                    x31.Rotate(transform.TransformDirection(Vector3.right));
                    x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime); // Rotate around axis
                }
            }
            // direction1 rises by 1.1 each frame, plus 10.1 inside the z band, so the factor
            // applied to x_axis keeps growing.
            direction1 += 1.1f;
            x31.Translate(Vector3.forward * speed31 * Time.deltaTime);
        }
    }
}
