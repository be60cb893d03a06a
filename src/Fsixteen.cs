/*
 * Flies the attached object forward at speed31 units a second and steers it each frame by
 * position: inside a z band it only yaws by x_axis, otherwise a y band picks one fixed nudge and
 * anything else a mostly-left one; separate x limits add another nudge on top.
 */
using UnityEngine;
public class Fsixteen : MonoBehaviour {
	public Transform x31;
	public float x_axis=0f;
	public float speed31=5.1f;
	public float y_axis=100.1f;
	public float rotates=15.1f;
	private float direction1=10.1f;
	// Use this for initialization
	void Start () {
		x31 = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		// The integer overload returns 1 to 99, so a test like chance == 20 passes in about one
		// frame of 99.
		float chance = Random.Range(1,100);
		if( x31.position.z< 1800.1f && x31.position.z >100.1f ){
			direction1 += 10.1f;
			// x_axis, 0 unless set in the inspector, is the turn in degrees a second; at 0 these
			// RotateAround calls turn nothing.
			x31.RotateAround(x31.position, x31.up, x_axis* Time.deltaTime);
			
		}
		else if (x31.position.y <550.1f && x31.position.y >50.1f){
			// Rotate with one vector turns by it as Euler degrees every frame, not scaled by
			// deltaTime, so this nudge grows with the frame rate.
			x31.Rotate(transform.TransformDirection(Vector3.down));
			x31.RotateAround(x31.position, x31.right, 1.1f* Time.deltaTime);
		}
		else{
			if(chance == 20){
				x31.Rotate(transform.TransformDirection(Vector3.right));
			}
			else{
				x31.Rotate(transform.TransformDirection(Vector3.left));
				x31.RotateAround(x31.position, x31.right, x_axis* Time.deltaTime);
			}
		}
		if(x31.position.x < -350.1f ){
			if(chance == 30){
				x31.Rotate(transform.TransformDirection(Vector3.right));
			}
			else{
				x31.Rotate(transform.TransformDirection(Vector3.left));
				x31.RotateAround(x31.position, x31.up, x_axis* Time.deltaTime);
			}
		}
		else if (x31.position.x >600.1f ){
			if(chance == 50){
				x31.Rotate(transform.TransformDirection(Vector3.left));
			}
			else{
				x31.Rotate(transform.TransformDirection(Vector3.right));
				x31.RotateAround(x31.position, x31.right, x_axis* Time.deltaTime);
			}
		}
		direction1 += 1.1f;
		x31.Translate(Vector3.forward * speed31 * Time.deltaTime);
	}
}
