using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class FirstObject : MonoBehaviour
{
    private float speed;

    private void Update()// Update is called once per frame
    {
        // Step per frame is the axis value (-1..1) plus speed, along local right.
        var distance = Input.GetAxis("Horizontal") + speed;
        transform.Translate(Vector3.right * distance);
    }
}
