/*
 * Moves the object forward at speed31 units a second and steers by position: a z band where it
 * only yaws by x_axis, a y band checked outside it, and x limits at -400.1 and 800.1 that add a
 * further nudge.
 */
using UnityEngine;
public class Mig29x : MonoBehaviour {
	public Transform x31;
	public float x_axis=0f;
	public float speed31=5.1f;
	public float y_axis=100.1f;
	public float rotates=45.1f;
	private float direction1=10.1f;
	// Use this for initialization
	void Start () {
		x31 = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		// Integer Range gives 1 to 999, so each chance test below passes in about one frame of
		// 999.
		float chance = Random.Range(1,1000);
		if( x31.position.z< 1600.1f && x31.position.z >20.1f ){
			direction1 += 10.1f;
			// x_axis, 0 unless set in the inspector, is the turn here in degrees a second.
			x31.RotateAround(x31.position, x31.up, x_axis* Time.deltaTime);
			
		}
		else if (x31.position.y <400.1f && x31.position.y > 30.1f){
			x31.Rotate(transform.TransformDirection(Vector3.left));
			x31.RotateAround(x31.position, x31.up, 1.1f* Time.deltaTime);
		}
		else{
			// Outside both bands there is no random branch; the object is nudged every frame.
			x31.Rotate(transform.TransformDirection(Vector3.down));
			x31.RotateAround(x31.position, x31.right, x_axis* Time.deltaTime);
		}
		if(x31.position.x < -400.1f ){
			if(chance == 30){
				x31.Rotate(transform.TransformDirection(Vector3.left));
			}
			else{
				x31.Rotate(transform.TransformDirection(Vector3.down));
				x31.RotateAround(x31.position, x31.right, x_axis* Time.deltaTime);
			}
		}
		else if (x31.position.x >800.1f ){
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
