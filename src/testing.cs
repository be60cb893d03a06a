/*
 * Turns to face the Mig31-tagged object inside 100.1 units and destroys it within 10.1 units; it
 * also destroys any colliding object named mIG31.
 */
using UnityEngine;

public class testing : MonoBehaviour {
	
	public GameObject mig31;
	
	public Transform xss;
	
	// Use this for initialization
	void Start () {
	
		mig31 = GameObject.FindWithTag ("Mig31");
		
		xss = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Null check first; the field stays null if no Mig31 existed at Start, and compares equal
		// to null once it is destroyed.
		if(mig31 != null && Vector3.Distance(transform.position,mig31.transform.position) < 100.1f )
		{
			transform.LookAt (mig31.transform);	// Missile Tracking	
			
			if (Vector3.Distance (transform.position, mig31.transform.position) < 10.1f) {
			
				Destroy (mig31);
			}
			
		}	
		
		
		
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.name == "mIG31")
		{
			Destroy(collision.gameObject);
		}
	}
	
}
