/*
 * Spawns a copy of right1 at this object's position at random: each frame rolls 1 to 1999 and
 * fires on 72, about once every 33 seconds at 60 fps. Each copy is removed after 1027 seconds.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class CruseFire : MonoBehaviour
{
    public Transform target;
    public GameObject right1;
    public GameObject rightw;

    public float speed = 100.1f;

    // Use this for initialization
    private void Start()
    {
        target = GetComponent<Transform>();
    }

    // Update is called once per frame
    private void Update()
    {
        var firing = UnityEngine.Random.Range(1, 2000);
        if (firing == 72)
        {
            rightw = Instantiate(right1, transform.position, Quaternion.identity) as GameObject;
            Destroy(rightw, 1027);
        }
    }
}
