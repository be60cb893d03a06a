/*
 * Homing missile for five tagged objects, run in FixedUpdate so it steps at the physics rate:
 * RadarGuidance picks an in-range object, the switch turns that into target, the missile turns
 * toward it and moves forward 70.1 units a second, and a pass within 10.1 units ends in an
 * explosion.
 */
using UnityEngine;
public class Missile2 : MonoBehaviour {
	public GameObject building3,t34,t85,rocket1,rocketlauncher1;
	public GameObject target,exp;
	public Transform xss;
	public GameObject explosionPrefab;
	private int targetRadar =  1 ;
	// Use this for initialization
	void Awake () {
		// FindWithTag returns one object per tag, or null if none is active, so each field holds
		// at most one target.
		building3=GameObject.FindWithTag("building3");
		t34=GameObject.FindWithTag("t34");
		t85=GameObject.FindWithTag("tank85");
		rocket1=GameObject.FindWithTag("rocket1");
		rocketlauncher1=GameObject.FindWithTag("rocketlauncher1");
		xss = GetComponent<Transform>();
	}		
	/// <summary>
	/// Inside FixedUpdate Time.deltaTime returns the fixed step, so speed and turn rate do not
	/// depend on frame rate.
	/// </summary>
	void FixedUpdate () {
		targetRadar = RadarGuidance();
		// A zero choice matches no case and leaves the last target in place.
		switch(targetRadar){
			case 1:
				target = building3;
				break;
			case 2:
			  	target =  t34;
				break;
			case 3:
			  	target =  t85;
				break;
			case 4:
			  	target =  rocket1;
				break;
			case 5:
			  	target =  rocketlauncher1;
				break;
		}
		if( target != null && InTurnRange() && target.active){
			var rotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.1f);
		}
		transform.LookAt(xss);
		transform.Translate(Vector3.forward *70.1f* Time.deltaTime);
		// A hit within 10.1 units destroys the target and this missile and spawns an explosion
		// removed after 5 seconds.
		if(target != null && Vector3.Distance(transform.position, target.transform.position) < 10.1f) {
          exp=Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
          Destroy(target.gameObject);           
          Destroy(exp,5f);   		
          Destroy(gameObject);
		}
	}
	bool InTurnRange(){
		bool inRange=false;
		if(target != null && target.active){
			if( Vector3.Distance(transform.position,target.transform.position) <1030.1f ){
				inRange = true;
			}
		}else{
			inRange = false;
		}
		return inRange;
	}
	/// <summary>
	/// Later matches overwrite earlier ones, so rocketlauncher1 in range outranks everything;
	/// building3 counts only within 300.1 units, t34 within 520.1.
	/// </summary>
	int RadarGuidance(){
		int choice = 0 ;
		if( building3 != null && building3.active && Vector3.Distance(transform.position, building3.transform.position) < 300.1f){
			choice = 1;
		}
		if( t34 != null && t34.active && Vector3.Distance(transform.position, t34.transform.position) < 520.1f){
			choice = 2;
		}
		if( t85 != null && t85.active && Vector3.Distance(transform.position, t85.transform.position) < 300.1f){
			choice = 3;
		}
		if( rocket1 != null && rocket1.active && Vector3.Distance(transform.position, rocket1.transform.position) < 500.1f){
			choice = 4;
		}
		if( rocketlauncher1 != null && rocketlauncher1.active && Vector3.Distance(transform.position, rocketlauncher1.transform.position) < 500.1f){
			choice = 5;
		}
		return choice;
	}
}
