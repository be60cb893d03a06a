using UnityEngine;

public class HeliMovement : MonoBehaviour {
	public Transform xss;
	public float speed = 50.1f;
	// Use this for initialization
	void Start () {
		xss = GetComponent<Transform>();
	}
	
	void FixedUpdate () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Yaw about world up plus pitch about local right at 2 degrees per second makes a slow
		// steady circling drift.
		xss.Rotate(0f, 2 * Time.deltaTime, 0f, Space.World);
		xss.RotateAround(xss.position, xss.right, 2 * Time.deltaTime);
	}
}
