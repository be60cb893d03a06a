/*
 * Holds a press flag for an on-screen control: set on mouse down over this object's collider,
 * cleared on mouse up or when the pointer leaves. ControlsF14 polls it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class Buttons : MonoBehaviour
{
    public bool button_Touch;

    private void Update()
    {
        if (Input.touchCount > 0 && !button_Touch)
            button_Touch = false;
    }

    private void OnMouseDown()
    {
        if (!button_Touch)
            button_Touch = true;
    }

    private void OnMouseUp()
    {
        button_Touch = false;
    }// if mouse button removed

    public virtual void OnMouseExit()
    {
        button_Touch = false;
    }
}
