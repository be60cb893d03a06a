/*
 * Guides a missile toward a Sam or one of two cruise objects, all found by tag in Awake. Each
 * frame RadarGuidance picks the last one in range, and the missile turns toward it only within
 * 350.1 units. It flies at 30.1 units a second while a target is set, and within 20.1 units both
 * it and the target are destroyed.
 */
using UnityEngine;

public class SamKiller : MonoBehaviour {
	
	public GameObject target;
	public GameObject Sam,Cruise,Cruise1;
	public Transform xss;
	
	public GameObject exp, explosionPrefab;
	
	int targetRadar = 1;
	
	// Use this for initialization
	void Awake () {
		
		 // FindWithTag returns null for a missing tag, e.g. a Sam already destroyed; the rest are
		 // still set.
		 Sam 		= GameObject.FindWithTag ("Sam");
		 Cruise 	= GameObject.FindWithTag ("Cruise");
		Cruise1 	= GameObject.FindWithTag ("Cruise1");
		
		xss=GetComponent<Transform>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	targetRadar = RadarGuidance();
		
		// Case 0 leaves target unchanged, so a pick persists after it leaves range.
		switch(targetRadar) {
			
		case 1:
				target = Sam;
		break;
		
		case 2:
				target = Cruise;
		break;
		
		case 3:
				target = Cruise1;
		break;
		
		}
		
		if(target && CheckMissile()){
		
			if((target != null)&&(target.active==true)) {
					
					Quaternion rot = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
					
					transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime*2.1f);
					
			}
				
		}
		
		
		// Until a target has been set the missile does not move.
		if(target!=null){
		transform.LookAt (xss);
		
		transform.Translate(Vector3.forward * 30.1f * Time.deltaTime);
		
			if (Vector3.Distance (transform.position, target.transform.position) < 20.1f) {
			
				exp = Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
				Destroy (target.gameObject);
				Destroy(exp,2);
				Destroy(gameObject);
				
			}

	}
		
	}
	
	
	/// <summary>
	/// Only called after target has been checked, since it reads target.transform.
	/// </summary>
	private bool CheckMissile(){
		bool ret = false;
		
		if (Vector3.Distance (transform.position, target.transform.position) < 350.1f) {
		
			ret = true;
			
		}
		
		return ret;
	}
	
	
	
		
		/// <summary>
		/// Later checks overwrite earlier ones: a Sam within 200.1 units and a Cruise within 220.1
		/// units yield 2.
		/// </summary>
		private int RadarGuidance() {
		
		int choice = 0;
			
			if (Sam != null && Sam.active)
				if (Vector3.Distance (transform.position, Sam.transform.position) < 200.1f) {
					choice = 1;
				}
				if (Cruise != null && Cruise.active)
					if (Vector3.Distance (transform.position, Cruise.transform.position) < 220.1f) {
						choice = 2;
					}
					
					
					if (Cruise1 != null && Cruise1.active)
							if (Vector3.Distance (transform.position, Cruise1.transform.position) < 220.1f) {
								choice = 3;
							}
			
			
			
			return choice;
			
		}
	
	
}
