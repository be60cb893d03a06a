using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class FirstObject : MonoBehaviour
{
    private float speed = 60f; // units per second at full axis

    private void Update()// Update is called once per frame
    {
        // Step is the axis value (-1..1) times speed, per second, along local right.
        var distance = Input.GetAxis("Horizontal") * speed * Time.deltaTime;
        transform.Translate(Vector3.right * distance);
    }
}
