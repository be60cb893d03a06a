using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class SecondObject : MonoBehaviour
{
    private float speed = 60f; // units per second at full axis

    private void Update()// Update is called once per frame
    {
        // Same step as FirstObject but along local left, so the same input moves the two objects
        // opposite ways.
        var distance = Input.GetAxis("Horizontal") * speed * Time.deltaTime;
        transform.Translate(Vector3.left * distance);
    }
}
