/*
 * Steers the object by its position: inside one z band it turns at x_axis degrees a second, inside
 * a y band it pitches slowly, and elsewhere it tips at random. Past x limits it adds a further
 * random turn, then it always moves forward at speed31.
 */
using UnityEngine;


public class U2 : MonoBehaviour {
	
	public Transform x31;
	
	public float x_axis;
	public float speed31 = 5.1f;
	public float y_axis = 100.1f;
	public float rotates = 90.1f; // rotataion of object
	
	private float direction1 = 10.1f;
	
	// Use this for initialization
	void Start () {
	
        	x31=GetComponent<Transform>();
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// Integer Range gives 1..99, so each exact match below is a 1-in-99 chance per frame.
		float chance=Random.Range (1,100);
		
	if((x31.position.z < 1800.1f) && (x31.position.z > 100.1f))
		{
		 
			direction1 += 10.1f;
			{
			  // x_axis, 0 unless set in the Inspector, is the turn here in degrees a second.
			
			  x31.RotateAround(x31.position, x31.up, x_axis * Time.deltaTime);
			}
		}
		
		else if((x31.position.y < 800.1f) && (x31.position.y > 100.1f))
		{
			// A unit vector passed as Euler angles turns by at most one degree per axis per frame,
			// so the rate depends on frame rate.
			x31.Rotate(transform.TransformDirection(Vector3.down), Space.World);
			
			x31.RotateAround(x31.position, x31.right, 1.1f * Time.deltaTime);
		}
		
		
		else
		{
			if(chance==20)
			{
			
			  x31.Rotate(transform.TransformDirection(Vector3.right), Space.World);
			
			}
		
			else
			{
		 	  x31.Rotate(transform.TransformDirection(Vector3.left), Space.World);
			  
			  x31.RotateAround(x31.position, x31.right, x_axis * Time.deltaTime);
	
			}
		}
		
		// Checked after the z and y branches, so this can add a second turn in the same frame.
		if(x31.position.x < -300.1f )
		{
			
			if(chance==30)
			{
			  x31.Rotate(transform.TransformDirection(Vector3.right), Space.World);
			
			}
		
			else
			{
			  
			  x31.Rotate(transform.TransformDirection(Vector3.left), Space.World);
			  
				x31.RotateAround(x31.position, x31.up, x_axis *Time.deltaTime);
	
			}
		}
		
		
		else if(x31.position.x > 1000.1f)
		{
			
			if(chance==50)
			{
			 x31.Rotate(transform.TransformDirection(Vector3.left), Space.World);
			}
		
			else
			{
			  
			   x31.Rotate(transform.TransformDirection(Vector3.right), Space.World);
			  
				x31.RotateAround(x31.position, x31.right, x_axis *Time.deltaTime);
			}
				
		}
		
		
		direction1 += 1.1f;
		
		x31.Translate(Vector3.forward * speed31 * Time.deltaTime); // Constant Speed to movement
		
		
	}
}
