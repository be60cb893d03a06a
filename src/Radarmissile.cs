/*
 * Fires projectiles at random while the Player-tagged object is within 430.1 units: each frame
 * rolls for a fast left shot and, separately, a rarer slower right shot, each spawned at this
 * object and pushed along its up axis.
 */
using UnityEngine;

public class Radarmissile : MonoBehaviour {
	
	public Transform target;
	public GameObject left1;
	public GameObject leftw;
	public GameObject right1;
	public GameObject rightw;
	
	void Awake () {
			target = GameObject.FindWithTag ("Player").transform;
	
	}
	
	void Update () {
	
		if (target && CheckMissile()) {
		
			// Integer Range excludes the top value, so this is 1..19, a 1-in-19 chance per frame.
			float random = Random.Range(1,20);
			
			if(random==10){
			// left missiles
				leftw=Instantiate(left1,transform.position,Quaternion.identity) as GameObject;
				leftw.rigidbody.AddForce(transform.up*6000);
				Destroy(leftw,4);
			
			}
			
			random = Random.Range(1,200);
			
			if(random==191){
			
				// right missile
				
				rightw=Instantiate(right1,transform.position,Quaternion.identity) as GameObject;
				rightw.rigidbody.AddForce(transform.up*1000);
				Destroy(rightw,7);
				
			}
		}
	}
	
	
	private bool CheckMissile(){
		bool ret = false;
		
		if (Vector3.Distance (transform.position, target.position) < 430.1f) {
		
			ret = true;
			
		}
		
		return ret;
	}
	
}
