/*
 * Flies the object forward at speed31 units a second, steering each frame by position bands (z
 * 100.1 to 1800.1, y 100.1 to 800.1, x limits -300.1 and 1000.1), and removes itself together with
 * anything named Respawn that it collides with.
 */
using UnityEngine;

public class Mig31movement : MonoBehaviour {
	public Transform x31;
	public float x_axis=0f;
	public float speed31=5.1f;
	public float y_axis=100.1f;
	public float rotates=15.1f;
	private float direction1=10.1f;
	void Start () {
		x31 = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		// Whole numbers 1 to 99; each equality test below holds in about one frame of 99.
		float chance = Random.Range(1,100);
		if( x31.position.z< 1800.1f && x31.position.z >100.1f ){
			direction1 += 10.1f;
			// x_axis, 0 unless set in the inspector, is the turn here in degrees a second.
			x31.RotateAround(x31.position, x31.up, x_axis* Time.deltaTime);
		}
		else if (x31.position.y <800.1f && x31.position.y >100.1f){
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
		if(x31.position.x < -300.1f ){
			if(chance == 30){
				x31.Rotate(transform.TransformDirection(Vector3.right));
			}
			else{
				x31.Rotate(transform.TransformDirection(Vector3.left));
				x31.RotateAround(x31.position, x31.up, x_axis* Time.deltaTime);
			}
		}
		else if (x31.position.x >1000.1f ){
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
	void OnCollisionEnter(Collision collision){
		// Matches on the object's name, not its tag, and only the exact string; an instantiated
		// copy carrying a clone suffix would not match.
		if(collision.gameObject.name=="Respawn"){
			// Both destroys take effect at the end of the frame, so the log line below still runs.
			Destroy(collision.gameObject);
			Destroy(x31.gameObject);
			Debug.Log("Collision function in mig31");
		}
	}
}
