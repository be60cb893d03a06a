/*
 * Steers a rigidbody object from the Vertical and Horizontal input axes while moving it forward at
 * AmbientSpeed units a second.
 */
using UnityEngine;

public class RotationObject : MonoBehaviour {
	
	public Transform xes;
	
	public float AmbientSpeed = 100f;
	public float RotationSpeed = 200f;
	
	// Use this for initialization
	void Start () {
	
		xes = GetComponent<Transform>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Quaternion rotationPlayer = Quaternion.identity;
		
		float cameraX,cameraY =0;
		
		
		
		// RotationSpeed is in degrees a second: full stick at 200 with a 0.02 s frame turns 4
		// degrees.
		cameraX = Input.GetAxis ("Vertical") * (Time.deltaTime * RotationSpeed);
        cameraY = Input.GetAxis ("Horizontal") * (Time.deltaTime * RotationSpeed);

		
		
		rotationPlayer.eulerAngles = new Vector3 (-cameraX, cameraY, 0);
        rigidbody.rotation *= rotationPlayer;
		



		
		transform.Translate(Vector3.forward * Time.deltaTime * AmbientSpeed);
		
		
	}
	
	
}
