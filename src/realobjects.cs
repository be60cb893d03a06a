/*
 * Flies the player aircraft from on-screen Buttons, launches weapons while fire buttons report a
 * touch, and counts frames spent near the Sam-tagged object. Update runs Fly, then Fire, each
 * frame. Fly keeps pitch and yaw as accumulated Euler angles in x_axis and y_axis and rebuilds the
 * rotation from them. OnGUI draws scene-switch buttons and the counter.
 */
using UnityEngine;

public class Realobjects : MonoBehaviour {
	
	
	public Buttons button_Up;
	public Buttons button_Down;
	public Buttons button_Right;
	public Buttons button_Left;
	public Buttons button_Fire1;
	public Buttons button_Fire2;
	public Buttons button_Cheff;
	
	
	public Transform xes;
	
	public float speed = 20.4f;
	public float planeSpeed = 1000.1f;
	
	/// <summary>
	/// Accumulated pitch and yaw in degrees; they grow without wrapping.
	/// </summary>
	float x_axis,y_axis;
	public float rotates;
	public Vector3 directions;
	
	
	public GameObject left_1,left_w,right_1,right_w,cheff_1,cheff_w;
	
	
	public GameObject Sam;
	
	private int totalSamHit=0;
	
	
	// Use this for initialization
	void Start () {

		xes=GetComponent<Transform>();
		
		Sam = GameObject.FindWithTag ("Sam").gameObject;
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		Fly ();
		Fire ();
		
		if ((Sam != null)&&(Sam.active == true)) {
		
			Debug.Log ("Sam hit x");
			
			if (Vector3.Distance (transform.position, Sam.transform.position) < 10.1f) {
			
				Debug.Log ("Sam in range");
				
				// This counts frames, not hits: it rises by one each frame the Sam is within 10.1
				// units.
				totalSamHit ++;
			}
	
		}
		
		
		
		
	}
	
	void OnGUI(){
		
		if (GUI.Button (new Rect (Screen.width - 100, Screen.height - 30, 50, 20), "Exit")) {
			
			Application.LoadLevel(0);
					
		}
		
		if (GUI.Button (new Rect (Screen.width - 160, Screen.height - 30, 50, 20), "Level 1")) {
			
			// Level 1
			
			Application.LoadLevel(1);
					
		}
		
		if (GUI.Button (new Rect (Screen.width - 220, Screen.height - 30, 50, 20), "Level 2")) {
			
			// Level 2
			
			Application.LoadLevel(2);
					
		}
		
		
		// Label only; its click result is ignored.
		GUI.Button (new Rect (Screen.width - 450, Screen.height/8 - 40, 130, 40), "SAM Hit # "+totalSamHit);

		
		
		
	}
	
	
	
	
	void Fly(){
		
		
		
		
		if (button_Left.button_Touch) {
		
			// Roll angle is set, not accumulated: at speed 20.4 and 60 fps it is about 22 degrees.
			rotates = 65f * speed * Time.deltaTime;
			
			
			// Yaw accumulates 5.1*speed degrees a second, about 104 at speed 20.4.
			y_axis -=  5.1f *Time.deltaTime * speed;
			
			transform.rotation = Quaternion.Euler(x_axis,y_axis,rotates*Time.deltaTime);

		}
			
		if (button_Right.button_Touch) {
			
			rotates = -65f * speed * Time.deltaTime;
			
			
			y_axis += 5.1f*Time.deltaTime * speed;
			
			transform.rotation = Quaternion.Euler(x_axis,y_axis,rotates*Time.deltaTime);
			
		}
			
		if (button_Up.button_Touch) {
		
			x_axis += 10.1f*Time.deltaTime * speed;
			
			transform.rotation = Quaternion.Euler(x_axis,y_axis,rotates*Time.deltaTime);
			
			
			
		}
			
		if (button_Down.button_Touch) {
		
			x_axis -= 10.1f*Time.deltaTime * speed;
			
			transform.rotation = Quaternion.Euler(x_axis,y_axis,rotates*Time.deltaTime);
			
		}
		
		
		if ((button_Right.button_Touch == false) && (button_Left.button_Touch == false) && (button_Up.button_Touch == false) && (button_Down.button_Touch == false)) {
		
			// With no button held the roll drops to a near-zero value, so the aircraft levels.
			rotates = 1.1f*Time.deltaTime;
			
		}
		
		transform.rotation = Quaternion.Euler(x_axis,y_axis,rotates*Time.deltaTime);
		
		// This last assignment replaces the earlier ones in the frame, so the final rotation uses
		// rotates as the roll directly.
		transform.rotation = Quaternion.Euler(x_axis,y_axis,rotates);
		
		
		xes.Translate(Vector3.forward * speed * Time.deltaTime); 
		
	}
	
	
	void Fire(){
		
		// Fires once per frame while the button reports a touch; each shot spawns 1.4 units along
		// world x from the aircraft.
		if (button_Fire1.button_Touch) {
		
			left_w = Instantiate(left_1,new Vector3 (xes.position.x+1.4f,xes.position.y,xes.position.z),Quaternion.identity) as GameObject;
			
			
			// One push at launch, the same at any frame rate.
			left_w.rigidbody.AddForce(xes.up * 500);
			
			Destroy(left_w,5);
			
		}
		
		if (button_Fire2.button_Touch) {
		
			right_w = Instantiate(right_1,new Vector3 (xes.position.x+1.4f,xes.position.y,xes.position.z),Quaternion.identity) as GameObject;
			
			
			right_w.rigidbody.AddForce(xes.up * 800);
			
			Destroy(right_w,7);
			
		}
		
		if (button_Cheff.button_Touch) {
		
			// Dropped slightly below the aircraft and given a small forward push.
			cheff_w = Instantiate(cheff_1,new Vector3 (xes.position.x,xes.position.y-0.04f,xes.position.z),Quaternion.identity) as GameObject;
			
			cheff_w.rigidbody.AddForce(xes.forward * 10);
			
			Destroy(cheff_w,7);
			
		}
		
		
	}
	
	
}
