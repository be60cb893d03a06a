/*
 * Ends play when this object comes within 3.1 units of the object tagged Player: it spawns an
 * explosion, schedules its removal after 2 seconds, and loads scene 0.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class Bullets : MonoBehaviour
{
    public GameObject exp;
    public GameObject explosionPrefab;
    public GameObject target;

    private void Awake()
    {
        target = GameObject.FindWithTag("Player").gameObject;
    }

    private void Update()
    {
        if (target != null && Vector3.Distance(transform.position, target.transform.position) < 3.1f)
        {
            exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
            Destroy(exp, 2);
            Application.LoadLevel(0);
        }
    }
}
