/*
 * Homing missile over six tagged objects: Awake caches one object per tag, Update asks
 * RadarGuidance for the last one in range, turns toward it with a slerp and moves forward 70.1
 * units a second, and within 10.1 units spawns an explosion removed after 6 seconds and destroys
 * target and itself.
 */
using UnityEngine;
public class Missile4 : MonoBehaviour {
	public GameObject building1,building3,t34,t85,rocket1,rocketlauncher1;
	public GameObject target,exp;
	public Transform xss;
	public GameObject explosionPrefab;
	private int targetRadar =  1 ;
	// Use this for initialization
	void Awake () {
		building1=GameObject.FindWithTag("building1");
		building3=GameObject.FindWithTag("building3");
		t34=GameObject.FindWithTag("t34");
		t85=GameObject.FindWithTag("tank85");
		rocket1=GameObject.FindWithTag("rocket1");
		rocketlauncher1=GameObject.FindWithTag("rocketlauncher1");
		xss = GetComponent<Transform>();
	}
	// Update is called once per frame
	void Update () {
		targetRadar = RadarGuidance();
		// Choice 0 falls through the switch, keeping the previous target, which may no longer be
		// in radar range.
		switch(targetRadar){
			case 1:
				target = building1;
				break;
			case 2:
			  	target =  building3;
				break;
			case 3:
			  	target =  t34;
				break;
			case 4:
			  	target =  t85;
				break;
			case 5:
			  	target =  rocket1;
				break;
			case 6:
			  	target =  rocketlauncher1;
				break;
		}
		if( target != null && InTurnRange() && target.active){
			var rotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.1f);
		}
		transform.LookAt(xss);
		transform.Translate(Vector3.forward *70.1f* Time.deltaTime);
		// Unity's overloaded null test also reports a destroyed object as null, so a target
		// removed by another missile skips this block.
		if(target != null &&  Vector3.Distance(transform.position, target.transform.position) < 10.1f) {
          exp=Instantiate(explosionPrefab, transform.position, Quaternion.identity) as GameObject;
          Destroy(target.gameObject);           
          Destroy(exp,6f);   		
          Destroy(gameObject);
		}
	}
	/// <summary>
	/// Reads target without a null check; the caller's &amp;&amp; chain tests it first.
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
	/// Order sets priority: with building1 at 200 and t34 at 250 units, both pass, and t34's later
	/// test leaves choice at 3.
	/// </summary>
	int RadarGuidance(){
		int choice = 0 ;
		if( building1 != null && building1.active && Vector3.Distance(transform.position, building1.transform.position) < 500.1f){
			choice = 1;
		}
		if( building3 != null && building3.active && Vector3.Distance(transform.position, building3.transform.position) < 500.1f){
			choice = 2;
		}
		if( t34 != null && t34.active && Vector3.Distance(transform.position, t34.transform.position) < 320.1f){
			choice = 3;
		}
		if( t85 != null && t85.active && Vector3.Distance(transform.position, t85.transform.position) < 300.1f){
			choice = 4;
		}
		if( rocket1 != null && rocket1.active && Vector3.Distance(transform.position, rocket1.transform.position) < 300.1f){
			choice = 5;
		}
		if( rocketlauncher1 != null && rocketlauncher1.active && Vector3.Distance(transform.position, rocketlauncher1.transform.position) < 300.1f){
			choice = 6;
		}
		
		return choice;
	}
}
