/*
 * Homes on the Player-tagged object: it turns toward the player while within 500.1 units, always
 * flies forward at 50.1 units a second, and within 10.1 units spawns an explosion and loads scene
 * 0.
 */
using UnityEngine;

public class Samposition : MonoBehaviour {
	
	public Transform target;
	
	public Transform xss;
	
	public GameObject exp, explosionPrefab;
	
	// Use this for initialization
	void Awake () {
	
		target = GameObject.FindWithTag ("Player").transform;
		
		xss=GetComponent<Transform>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(target && CheckMissile()){
		
		Quaternion rot = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
		
		transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime*2.1f);
		}
		
		transform.LookAt (xss);
		
		transform.Translate(Vector3.forward * 50.1f * Time.deltaTime);
		
		if (target && Vector3.Distance (transform.position, target.position) < 10.1f) {
		
			
			exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
			
			Destroy(exp,1);
			// Loading scene 0 replaces the current scene, ending the run on a hit.
			Application.LoadLevel (0);
			
			
		}
		
		
	}
	
	private bool CheckMissile(){
		bool ret = false;
		
		// Precondition: target is not null; Update checks it first.
		if (Vector3.Distance (transform.position, target.position) < 500.1f) {
		
			ret = true;
			
		}
		
		return ret;
	}
	
}
