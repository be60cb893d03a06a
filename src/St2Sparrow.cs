/*
 * Guides a missile over seven aircraft tags cached in Start. Each frame RadarGuidance picks the
 * last aircraft within its range, and the missile turns toward it within 1030.1 units and flies at
 * 70.1 units a second. Within 10.1 units it destroys the target and itself, leaving an explosion
 * for 3 seconds.
 */
using UnityEngine;

public class St2Sparrow : MonoBehaviour {
	public GameObject mig29,f15,f16,f18,u2,target,exp,explosionPrefab,mig31,drone;
	
	public Transform xss;
	
	/// <summary>
	/// Case number from RadarGuidance; 0 when nothing is in range.
	/// </summary>
	int targetRadar=1;
	
	// Use this for initialization
	void Start () {
	
		// A tag with no live object, e.g. one already shot down, leaves its field null.
		mig29	=	GameObject.FindWithTag ("Mig29");
		mig31	=	GameObject.FindWithTag ("Mig31");
		f15	=	GameObject.FindWithTag ("f15");
		f16	=	GameObject.FindWithTag ("F16");
		f18	=	GameObject.FindWithTag ("F18");
		u2		=	GameObject.FindWithTag ("U2");
		drone		=	GameObject.FindWithTag ("Drone");
		
		xss=GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
	
	targetRadar = RadarGuidance();
		
		// There is no case for 0, so the previous target is kept when nothing is near.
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
		
		}
	
	
	// Null is tested before InTurnRange, which dereferences target.
	if ((target != null)&&(InTurnRange()) &&(target.active==true)) {
	
			Quaternion rot = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
		 
			// Turns a fraction deltaTime*2.1 of the remaining angle per frame, about 4% at 50 fps.
			transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime*2.1f);
	
	}
		
		
		
		transform.LookAt (xss);
		
		transform.Translate(Vector3.forward * 70.1f * Time.deltaTime); 
		
		
		// Hit radius is 10.1 units.
		if ((target != null) && (Vector3.Distance (transform.position, target.transform.position) < 10.1f)) {
		
			exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
			Destroy (target.gameObject);
			
			Destroy(exp,3);
			Destroy(gameObject);
			
		}
		
	
	}
	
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
		/// The last matching check wins: f18 at 95 units and drone at 115 units give 4, then 7, so
		/// the drone is chased. mig29, f16, f18 and f15 use 100.1 units; u2, mig31 and drone use
		/// 120.1.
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
				
				
			
			return choice;
			
		}
	
	
	
}
