/*
 * Guides a missile toward one of seven tagged aircraft or six tagged clones. Start caches each by
 * tag once, and every frame RadarGuidance picks a case number that Update maps to a target. The
 * missile turns toward that target while within 1030.1 units and moves forward at 70.1 units a
 * second. On contact it spawns an explosion and destroys both objects.
 */
using UnityEngine;

public class SParrowd : MonoBehaviour {
	/// <summary>
	/// Lookups filled by tag in Start; target is the current pick and exp the last explosion
	/// spawned.
	/// </summary>
	public GameObject mig29,f15,f16,f18,u2,target,exp,explosionPrefab,mig31,drone,
	mig29c,f15c,f16c,f18c,u2c,mig31c;
	
	public Transform xss;
	
	
	
	/// <summary>
	/// Last case chosen; 0 means no aircraft in range.
	/// </summary>
	int targetRadar=1;
	
	// Use this for initialization
	void Start () {
	
		// FindWithTag returns null when no object has the tag, e.g. one already shot down; that
		// field stays null and the rest are still set.
		mig29	=	GameObject.FindWithTag ("Mig29");
		mig31	=	GameObject.FindWithTag ("Mig31");
		f15	=	GameObject.FindWithTag ("f15");
		f16	=	GameObject.FindWithTag ("F16");
		f18	=	GameObject.FindWithTag ("F18");
		u2		=	GameObject.FindWithTag ("U2");
		drone		=	GameObject.FindWithTag ("Drone");
		
		
		mig29c	=	GameObject.FindWithTag ("MIG29C");
		f15c	=	GameObject.FindWithTag ("F15C");
		f16c	=	GameObject.FindWithTag ("F16C");
		f18c	=	GameObject.FindWithTag ("F18C");
		u2c		=	GameObject.FindWithTag ("U2C");
		mig31c	=	GameObject.FindWithTag ("MIG31C");
		
		
		xss=GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
	
	targetRadar = RadarGuidance();
		
		// Case 0 matches nothing, so with nothing in range target keeps the previous frame's pick
		// and the missile keeps chasing it.
		switch(targetRadar) {
			
		case 1:
				target = mig29;
		break;
		
		case 2:
				target = f16;
		break;
		
		case 3:
				target = u2;
		break;
		
		case 4:
				target = f18;
		break;
		
		case 5:
				target = mig31;
		break;
		
		case 6:
				target = f15;
				break;
		
		case 7:
				target = drone;
				break;
				
				
		
		case 8:
				target = mig29c;
		break;
		
		case 9:
				target = f15c;
		break;
		
		case 10:
				target = f16c;
		break;
		
		case 11:
				target = f18c;
		break;
		
		case 12:
				target = u2c;
		break;
		
		case 13:
				target = mig31c;
				break;
				
				
		}
	
	
	// InTurnRange reads target.transform, so the null check must come first; && stops before it.
	if ((target != null)&&(InTurnRange()) &&(target.active==true)) {
	
			Quaternion rot = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
		 
			// Slerp by deltaTime*2.1 closes a fraction of the gap each frame, giving a limited
			// turn rate rather than a snap.
			transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime*2.1f);
	
	}
		
		
		
		transform.LookAt (xss);
		
		// Scaled by deltaTime, so the speed is 70.1 units a second at any frame rate.
		transform.Translate(Vector3.forward * 70.1f * Time.deltaTime); 
		
		
		// Within 10.1 units the target and this missile are destroyed.
		if ((target != null) && (Vector3.Distance (transform.position, target.transform.position) < 10.1f)) {
		
			exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
			Destroy (target.gameObject);
			
			// The explosion object is removed after 5 seconds.
			Destroy(exp,5);
			Destroy(gameObject);
			
		}
		
	
	}
	
	/// <summary>
	/// Caller must ensure target is not null.
	/// </summary>
	private bool InTurnRange() {
	
		bool ret = false;
			
				if (Vector3.Distance (transform.position, target.transform.position) < 1030.1f) {
				ret = true;
			} else {
				ret = false;
			}
			return ret;
		}
		
		
		
		/// <summary>
		/// Checks every candidate in a fixed order and overwrites choice on each match, so the last
		/// match wins. Example: mig29 at 90 units and u2 at 110 units give 1, then 3, so u2 is
		/// chased. Ranges are 100.1 or 120.1 units by type; null or inactive entries are skipped.
		/// </summary>
		private int RadarGuidance() {
		
		int choice = 0;
			
			if (mig29 != null && mig29.activeSelf)
				if (Vector3.Distance (transform.position, mig29.transform.position) < 100.1f) {
					choice = 1;
				}
				if (f16 != null && f16.activeSelf)
					if (Vector3.Distance (transform.position, f16.transform.position) < 100.1f) {
						choice = 2;
					}
					
					
					if (u2 != null && u2.activeSelf)
							if (Vector3.Distance (transform.position, u2.transform.position) < 120.1f) {
								choice = 3;
							}
							
							if (f18 != null && f18.activeSelf)
				if (Vector3.Distance (transform.position, f18.transform.position) < 100.1f) {
					choice = 4;
				}
				
				if (mig31 != null && mig31.activeSelf)
				if (Vector3.Distance (transform.position, mig31.transform.position) < 120.1f) {
					choice = 5;
				}
				
				if (f15 != null && f15.activeSelf)
				if (Vector3.Distance (transform.position, f15.transform.position) < 100.1f) {
					choice = 6;
				}
						
						
						if (drone != null && drone.activeSelf)
							if (Vector3.Distance (transform.position, drone.transform.position) < 120.1f) {
								choice = 7;
							}
				
				
				
				// clone
				
				if (mig29c != null && mig29c.activeSelf)
				if (Vector3.Distance (transform.position, mig29c.transform.position) < 120.1f) {
					choice = 8;
				}
				
				
				if (f15c != null && f15c.activeSelf)
				if (Vector3.Distance (transform.position, f15c.transform.position) < 100.1f) {
					choice = 9;
				}
				
				if (f16c != null && f16c.activeSelf)
				if (Vector3.Distance (transform.position, f16c.transform.position) < 100.1f) {
					choice = 10;
				}
				
				
				if (f18c != null && f18c.activeSelf)
				if (Vector3.Distance (transform.position, f18c.transform.position) < 120.1f) {
					choice = 11;
				}
				
				if (u2c != null && u2c.activeSelf)
				if (Vector3.Distance (transform.position, u2c.transform.position) < 120.1f) {
					choice = 12;
				}
				
				if (mig31c != null && mig31c.activeSelf)
				if (Vector3.Distance (transform.position, mig31c.transform.position) < 120.1f) {
					choice = 13;
				}
				
			return choice;
			
		}
	
	
	
}
