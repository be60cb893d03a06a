/*
 * Homing guidance against tagged objects: Start caches one object per tag, then each frame
 * RadarGuidance picks which is near enough, the switch maps that choice to target, the missile
 * turns toward it and flies forward at 70.1 units a second, and a close pass destroys both.
 */
using UnityEngine;

public class GroundD : MonoBehaviour {
	public GameObject mig29,f15,f16,f18,u2,target,exp;
	public GameObject explosionPrefab;
	public GameObject mig31;
	public Transform xss;
	
	private int targetRadar =  1 ;
	
	void Start () {
		mig29=GameObject.FindWithTag("building1");
		mig31=GameObject.FindWithTag("building3");
		f15=GameObject.FindWithTag("t34");
		f16=GameObject.FindWithTag("tank85");
		f18=GameObject.FindWithTag("rocket1");
		u2=GameObject.FindWithTag("rocketlauncher1");
		xss = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		// A result of 0 matches no case, so target keeps whatever it held last frame, possibly an
		// object now outside radar range.
		targetRadar = RadarGuidance();
		switch(targetRadar){
			case 1:
				target = mig29;
				break;
			case 2:
			  	target =  f16;
				break;
			case 3:
			  	target =  u2;
				break;
			case 4:
			  	target =  f18;
				break;
			case 5:
			  	target =  mig31;
				break;
			case 6:
			  	target =  f15;
				break;
		}
		if( target != null && InTurnRange() && target.active){
			var rotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
			// Slerp covers only the fraction deltaTime times 2.1 each frame; at 60 frames a second
			// that is about 3.5 percent of the remaining turn.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.1f);
		}
		transform.LookAt(xss);
		transform.Translate(Vector3.forward *70.1f* Time.deltaTime);
		// Within 10.1 units counts as a hit; the target and this missile are destroyed.
		if(target != null && Vector3.Distance(transform.position, target.transform.position) < 10.1f) {
          exp=Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
          Destroy(target.gameObject);           
          Destroy(exp,7f);   		
          Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Precondition: target must be non-null, which the caller ensures by testing it earlier in the
	/// &amp;&amp; chain.
	/// </summary>
	bool InTurnRange(){
		bool inRange=false;
		if( Vector3.Distance(transform.position,target.transform.position) <1030.1f ){
			inRange = true;
		}else{
			inRange = false;
		}
		return inRange;
	}
	
	/// <summary>
	/// Each later test overwrites choice, so the last listed object in range wins: with mig29 at
	/// 400 and f15 at 450 units the result is 6, f15. Zero means none qualify.
	/// </summary>
	int RadarGuidance(){
		int choice = 0 ;
		if( mig29 != null && mig29.activeSelf && Vector3.Distance(transform.position, mig29.transform.position) < 500.1f){
			choice = 1;
		}
		if( f16 != null && f16.activeSelf && Vector3.Distance(transform.position, f16.transform.position) < 500.1f){
			choice = 2;
		}
		if( u2 != null && u2.activeSelf && Vector3.Distance(transform.position, u2.transform.position) < 520.1f){
			choice = 3;
		}
		if( f18 != null && f18.activeSelf && Vector3.Distance(transform.position, f18.transform.position) < 300.1f){
			choice = 4;
		}
		if( mig31 != null && mig31.activeSelf && Vector3.Distance(transform.position, mig31.transform.position) < 520.1f){
			choice = 5;
		}
		if( f15 != null && f15.activeSelf && Vector3.Distance(transform.position, f15.transform.position) < 500.1f){
			choice = 6;
		}
		return choice;
	}
}
