/*
 * Flies the player aircraft from touch buttons and fires its weapons. Update runs Fly and then
 * Fire each frame, and both poll the button_Touch flag of the assigned Buttons components. Fly
 * accumulates pitch and yaw into x_axis and y_axis, rebuilds the rotation from them and moves
 * forward. Fire spawns projectile copies while a fire button is held. OnGUI draws scene-switch
 * buttons in the lower right corner.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class ControlsF14 : MonoBehaviour
{
    public Buttons button_Up;
    public Buttons button_Down;
    public Buttons button_Right;
    public Buttons button_Left;
    public Buttons button_Fire1;
    public Buttons button_Fire2;
    public Buttons button_Cheff;
    public Transform xes;
    public float rotates;
    public Vector3 directions;
    public GameObject left_1;
    public GameObject left_w;
    public GameObject right_1;
    public GameObject right_w;
    public GameObject cheff_1;
    public GameObject cheff_w;
    private float x_axis;
    private float y_axis;
    public float speed = 20.4f;
    public float planeSpeed = 1000.1f;

    private void Start()
    {
        xes = GetComponent<Transform>();
    }

    // Update is called once per frame
    private void Update()
    {
        Fly();
        Fire();
    }

    private void OnGUI()
    {
        // Each button sits 30 px above the bottom edge, is 50 px wide, is spaced 60 px leftward
        // from the previous one, and loads the scene at its build index.
        if (GUI.Button(new Rect(Screen.width - 100, Screen.height - 30, 50, 20), "Exit"))
        {
            Application.LoadLevel(0);
        }
        if (GUI.Button(new Rect(Screen.width - 160, Screen.height - 30, 50, 20), "Level 1"))
        {
            Application.LoadLevel(1);
        }
        if (GUI.Button(new Rect(Screen.width - 220, Screen.height - 30, 50, 20), "Level 2"))
        {
            Application.LoadLevel(2);
        }
        // Drawn as a button, but its click result is ignored, so it acts only as a label.
        GUI.Button(new Rect(Screen.width - 450, Screen.height / 8 - 40, 130, 40), "SAM Hit # ");
    }

    private void Fly()
    {
        if (button_Left.button_Touch)
        {
            // Bank is recomputed each frame, not accumulated: 65 × 20.4 × deltaTime, about 22
            // degrees at 60 fps, so the bank angle depends on frame rate.
            rotates = 65.0f * speed * Time.deltaTime;
            // Yaw turns at 5.1 × speed, about 104 degrees a second with speed 20.4.
            y_axis -= 5.1f * Time.deltaTime * speed;
            transform.rotation = Quaternion.Euler(x_axis, y_axis, rotates * Time.deltaTime);
        }

        if (button_Right.button_Touch)
        {
            rotates = -65.0f * speed * Time.deltaTime;
            y_axis += 5.1f * Time.deltaTime * speed;
            transform.rotation = Quaternion.Euler(x_axis, y_axis, rotates * Time.deltaTime);
        }

        if (button_Up.button_Touch)
        {
            // Pitch changes at 10.1 × speed, about 206 degrees a second with speed 20.4.
            x_axis += 10.1f * Time.deltaTime * speed;
            transform.rotation = Quaternion.Euler(x_axis, y_axis, rotates * Time.deltaTime);
        }

        if (button_Down.button_Touch)
        {
            x_axis -= 10.1f * Time.deltaTime * speed;
            transform.rotation = Quaternion.Euler(x_axis, y_axis, rotates * Time.deltaTime);
        }

        if (!button_Right.button_Touch && !button_Left.button_Touch && !button_Up.button_Touch && !button_Down.button_Touch)
        {
            // With no steering button held, bank drops to a near-level value, about 0.018 degrees
            // at 60 fps.
            rotates = 1.1f * Time.deltaTime;
        }

        transform.rotation = Quaternion.Euler(x_axis, y_axis, rotates * Time.deltaTime);
        // This assignment sets the rotation kept for the frame, with rotates used directly as the
        // bank in degrees.
        transform.rotation = Quaternion.Euler(x_axis, y_axis, rotates);
        // Forward motion is speed units a second along the aircraft's local forward axis.
        xes.Translate(Vector3.forward * speed * Time.deltaTime);
    }

    private void Fire()
    {
        // Fire runs every frame, so a held button spawns one projectile per frame, 60 a second at
        // 60 fps.
        if (button_Fire1.button_Touch)
        {
            // The spawn point is offset 1.4 units along world x and given identity rotation, not
            // the aircraft's rotation.
            left_w = Instantiate(left_1, new Vector3(xes.position.x + 1.4f, xes.position.y, xes.position.z), Quaternion.identity) as GameObject;
            // One push at launch, the same at any frame rate.
            left_w.rigidbody.AddForce(xes.up * 500.0f);
            Destroy(left_w, 4);
        }

        if (button_Fire2.button_Touch)
        {
            right_w = Instantiate(right_1, new Vector3(xes.position.x + 1.4f, xes.position.y, xes.position.z), Quaternion.identity) as GameObject;
            // A stronger push than the left weapon, and one second longer before removal.
            right_w.rigidbody.AddForce(xes.up * 800.0f);
            Destroy(right_w, 5);
        }

        if (button_Cheff.button_Touch)
        {
            // The cheff copy spawns 0.04 units below the aircraft, gets a light push along its
            // forward axis, and is removed after 7 seconds.
            cheff_w = Instantiate(cheff_1, new Vector3(xes.position.x, xes.position.y - 0.04f, xes.position.z), Quaternion.identity) as GameObject;
            cheff_w.rigidbody.AddForce(xes.forward * 10.0f);
            Destroy(cheff_w, 7);
        }
    }
}
