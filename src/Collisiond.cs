/*
 * Destroys the object tagged Player when this object comes within 10.1 units, spawning an
 * explosion kept for 20 seconds; f14 then tests as null, so this fires once.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class Collisiond : MonoBehaviour
{
    public GameObject exp;
    public GameObject explosionPrefab;
    public GameObject f14;

    private void Start()
    {
        f14 = GameObject.FindWithTag("Player").gameObject;
    }

    private void Update()
    {
        if (f14 != null && Vector3.Distance(transform.position, f14.transform.position) < 10.1f)
        {
            exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
            Destroy(f14.gameObject);
            Destroy(exp, 20);
        }
    }

    /// <summary>
    /// Any collider entering this trigger is destroyed, and one named F14 also takes the
    /// Player-tagged object with it.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "F14")
        {
            Destroy(f14.gameObject);
        }
        Destroy(other.gameObject);// triggered object destroyed
    }
}
