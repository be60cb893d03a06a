using UnityEngine;
/// <summary>
/// Same radar as Radar2 with more ground target types and no clone aircraft. It counts in Update
/// and checks the legacy active flag rather than activeSelf.
/// </summary>
public class Radard : MonoBehaviour{
	
	//RADAR BLIPS
	
	public Texture blip; //blip for enemy planes
	public Texture blip2; //blip for enemy tank
	public Texture blip3; // blip for armor field bases and outposts
	public Texture blip4; // blip for launchers and mobile rockets

	public Texture radarBG; //radar background
	public Transform centerObject; //center of the radar

	int mf31,mfd,mf29,mf15,mf16,mf18,mfu2;
	int bt1, bt3, bt34, bt35, bt36,bt85,bt86, btr1, btrc1, btrc2, btrc3;
	public GameObject[] target; // targets in the air
	public GameObject[] targetGround; // targets on the ground
	public GameObject building1; // enemy building 1
	public GameObject building3; // enemy building 3
	public GameObject tank34; // enemy TANK 34
	public GameObject tank35; // enemy TANK 35
	public GameObject tank36; // enemy TANK 36
	public GameObject tank85; // enemy TANK 85
	public GameObject tank86; // enemy TANK 86
	public GameObject rocket1; // enemy ROCKET 1
	public GameObject rocketlauncher1; // enemy ROCKET LAUNCHER 1
	public GameObject rocketlauncher2; // enemy ROCKET LAUNCHER 2
	public GameObject rocketlauncher3; // enemy ROCKET LAUNCHER 3
	public GameObject mig29; // enemy MIG 29
	public GameObject f15; // enemy F 15
	public GameObject f16; // enemy F 16
	public GameObject f18; // enemy F 18
	public GameObject u2; // enemy U 2
	
	// navy pack
	
	public GameObject exp; // explosion
	
	public GameObject explosionPrefab; // explosion
	
	
	// NEW PACK OBJECT DEPLOYER
	
	public GameObject mig31; // enemy MIG 31
	
	
	public GameObject sma;
	public GameObject samClone;
	public GameObject drone;
	
	public float mapScale=0.3f;
	public Vector2 mapCenter=new Vector2(125,125);
	
	public string m1="Mig31"; //////////////////////////////////////////////////
	public string d1="Drone"; ///////////////////////////////////////////////////
	public string m9="Mig29"; /////////////////////////////////////////////////// this is the name of the TAG on target that is assigned to the planes
	public string f5="f15"; //////////////////////////////////////////////////
	public string f6="F16"; ////////////////////////////////////////////////
	public string f8="F18"; ///////////////////////////////////////////////////
	public string u="U2"; /////////////////////////////////////////////////////
	
	public string b1="building1"; // name of TAG on ALL BUILDINGS
	public string b3="building3"; // name of TAG on ALL BUILDINGS
	public string t4="t34"; // name of TAG on ALL  TANKS type 1
	public string t5="t35"; // name of TAG on ALL  TANKS type 1
	public string t6="t36"; // name of TAG on ALL  TANKS type 1
	public string t85="tank85"; // name of TAG on ALL  TANKS type 2
	public string t86="tank86"; // name of TAG on ALL  TANKS type 1
	public string r1="rocket1"; // name of TAG on ALL ROCKETS ON GROUND
	public string rk1="rocketlauncher1"; // name of TAG on ALL ANTI AIR TURRENT
	public string rk2="rocketlauncher2"; // name of TAG on ALL ANTI AIR TURRENT
	public string rk3="rocketlauncher3"; // name of TAG on ALL ANTI AIR TURRENT
	
	public float maxDist=400;//If a blip is more than this in front, left or right this distance it will not be drawn

	/// <summary>
	/// Only some references are looked up here; tank35, tank36, tank86, rocketlauncher2 and
	/// rocketlauncher3 come from the inspector. Update then points every reference at the nearest
	/// live object of its tag.
	/// </summary>
	void Start(){
		
		//Set the center object to be the object with this script
	centerObject=GetComponent<Transform>();
	
	// A missing tag leaves its reference null; every later reference is still set.
	mig29=GameObject.FindWithTag("Mig29");
	mig31=GameObject.FindWithTag("Mig31");
	f15=GameObject.FindWithTag("f15");
	f16=GameObject.FindWithTag("F16");
	f18=GameObject.FindWithTag("F18");
	u2=GameObject.FindWithTag("U2");
	drone=GameObject.FindWithTag("Drone");
	building1=GameObject.FindWithTag("building1"); // main targets 2  // OLD TARGET
	building3=GameObject.FindWithTag("building3"); // main targets 2
	tank34=GameObject.FindWithTag("t34"); // main targets 2
	tank85=GameObject.FindWithTag("tank85"); // main targets 2
	rocket1=GameObject.FindWithTag("rocket1"); // main targets 2
	rocketlauncher1=GameObject.FindWithTag("rocketlauncher1"); // main targets 2
		}
	
		/// <summary>
		/// Any reference that is null or inactive counts as 0; each counter is at most 1 per type.
		/// </summary>
		void Update(){
	
		// Every reference follows the nearest live object of its tag, so a type stays counted and
		// drawn while any object with that tag is left.
		mig29=nearest(m9); mig31=nearest(m1); f15=nearest(f5); f16=nearest(f6); f18=nearest(f8); u2=nearest(u); drone=nearest(d1);
		building1=nearest(b1); building3=nearest(b3); tank34=nearest(t4); tank35=nearest(t5); tank36=nearest(t6); tank85=nearest(t85);
		tank86=nearest(t86); rocket1=nearest(r1); rocketlauncher1=nearest(rk1); rocketlauncher2=nearest(rk2); rocketlauncher3=nearest(rk3);
	
		if(building1!=null && building1.active)
		{
			bt1=1;
		}	
		else
		{
			bt1=0;
		}
		if(building3!=null && building3.active)
		{
			bt3=1;
		}	
		else
		{
			bt3=0;
		}
		if(tank34!=null && tank34.active)
		{
			bt34=1;
		}	
		else
		{
			bt34=0;
		}
		if(tank35!=null && tank35.active)
		{
			bt35=1;
		}	
		else
		{
			bt35=0;
		}
		if(tank36!=null && tank36.active)
		{
			bt36=1;
		}	
		else
		{
			bt36=0;
		}
		if(tank85!=null && tank85.active)
		{
			bt85=1;
		}	
		else
		{
			bt85=0;
		}
		if(tank86!=null && tank86.active)
		{
			bt86=1;
		}	
		else
		{
			bt86=0;
		}
		if(rocket1!=null && rocket1.active)
		{
			btr1=1;
		}	
		else
		{
			btr1=0;
		}
		if(rocketlauncher1!=null && rocketlauncher1.active)
		{
			btrc1=1;
		}	
		else
		{
			btrc1=0;
		}
		if(rocketlauncher2!=null && rocketlauncher2.active)
		{
			btrc2=1;
		}	
		else
		{
			btrc2=0;
		}
		if(rocketlauncher3!=null && rocketlauncher3.active)
		{
			btrc3=1;
		}	
		else
		{
			btrc3=0;
		}
		
		
		if(drone!=null && drone.active)
		{
			mfd=1;
		}	
		else
		{
			mfd=0;
		}
			
			
		if(mig31!=null && mig31.active)
		{
			mf31=1;
		}	
		else
		{
			mf31=0;
		}	
		if(mig29!=null && mig29.active)
		{
			mf29=1;
		}	
		else
		{
			mf29=0;
		}	
		if(f15!=null && f15.active)
		{
			mf15=1;
		}	
		else
		{
			mf15=0;
		}	
		if(f16!=null && f16.active)
		{
			mf16=1;
		}	
		else
		{
			mf16=0;
		}	
		
		if(u2!=null && u2.active)
		{
			mfu2=1;
		}	
		else
		{
			mfu2=0;
		}
	
		if(f18!=null && f18.active)
		{
			mf18=1;
		}	
		else
		{
			mf18=0;
		}
					
	
	}
	void OnGUI(){
		
		GUI.DrawTexture(new Rect(mapCenter.x-100,mapCenter.y-100,180,180),radarBG);
	
		DrawBlipsFor();//Progresses through all the enemies and draws a blip for them if needed
	
			// The sum covers only the seven aircraft types tracked here.
			GUI.Button(new Rect(Screen.width-150,Screen.height/8-40,130,40), 
			"Fighter Planes  " + (mfd + mf31 + mf29 + mf15 + mf16 + mfu2 + mf18));
			GUI.Button(new Rect(Screen.width-300,Screen.height/8-40,130,40), 
			"Ground Targets  " + (bt1 + bt3 + bt34 + bt35 + bt36 + bt85 + bt86 + btr1 + btrc1 + btrc2 + btrc3));
	
		
		
	}
	
	
	//The nearest live object with this tag, or null; each type's reference follows it
	GameObject nearest(string tag){
		GameObject near=null;
		foreach(GameObject go in GameObject.FindGameObjectsWithTag(tag)){
			if(near==null || Vector3.Distance(transform.position, go.transform.position)<Vector3.Distance(transform.position, near.transform.position))near=go;
		}
		return near;
	}
	
	//Goes through and finds all the targets in the air. Draws blips for them.
	void DrawBlipsFor(){
	// All aircraft gates here are 150.1, including Mig29; only objects within maxDist of the
	// center are drawn.
	if(drone!=null && drone.active && Vector3.Distance(transform.position, drone.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(d1);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}	
	if(mig31!=null && mig31.active && Vector3.Distance(transform.position, mig31.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(m1);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}	
	if(mig29!=null && mig29.active && Vector3.Distance(transform.position, mig29.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(m9);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}
	if(f15!=null && f15.active && Vector3.Distance(transform.position, f15.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(f5);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}
	if(f16!=null && f16.active && Vector3.Distance(transform.position, f16.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(f6);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}	
	if(f18!=null && f18.active && Vector3.Distance(transform.position, f18.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(f8);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}		
	if(u2!=null && u2.active && Vector3.Distance(transform.position, u2.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(u);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}
	
	// BUILDING RADAR 
	if(building1!=null && building1.active && Vector3.Distance(transform.position, building1.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(b1);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip3);
		}
	}
	
	if(building3!=null && building3.active && Vector3.Distance(transform.position, building3.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(b3);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip3);
		}
	}
	
	// TANK RADAR
	if(tank34!=null && tank34.active && Vector3.Distance(transform.position, tank34.transform.position)<420.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(t4);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip2);
		}
	}
	if(tank35!=null && tank35.active && Vector3.Distance(transform.position, tank35.transform.position)<420.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(t5);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip2);
		}
	}
		if(tank36!=null && tank36.active && Vector3.Distance(transform.position, tank36.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(t6);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip2);
		}
	}
	if(tank85!=null && tank85.active && Vector3.Distance(transform.position, tank85.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(t85);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip2);
		}
	}
	
	if(tank86!=null && tank86.active && Vector3.Distance(transform.position, tank86.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(t86);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip2);
		}
	}
	// MOBILE ROCKET RADAR ON GROUND
	if(rocket1!=null && rocket1.active && Vector3.Distance(transform.position, rocket1.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(r1);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip3);
		}
	}
	// ROCKET LAUNCHERS RADAR
	if(rocketlauncher1!=null && rocketlauncher1.active && Vector3.Distance(transform.position, rocketlauncher1.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		// Rocket launchers use blip4 here, while mobile rockets and buildings use blip3.
		targetGround=GameObject.FindGameObjectsWithTag(rk1);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip4);
		}
	}
	
	if(rocketlauncher2!=null && rocketlauncher2.active && Vector3.Distance(transform.position, rocketlauncher2.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(rk2);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip4);
		}
	}
		
	if(rocketlauncher3!=null && rocketlauncher3.active && Vector3.Distance(transform.position, rocketlauncher3.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(rk3);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip4);
		}
	}
	
	// end of all TARGETED OBJECT DEFINITIONS
	
	} 
	
	
	
	
	//Draws the blip for a target
	void drawBlip(GameObject go,Texture aTexture){
		Vector3 v3Center=centerObject.position;
		Vector3 v3Target=go.transform.position;
		
		// The multiply by 1.0 leaves the value unchanged.
		float dist=Vector3.Distance(v3Center,v3Target)*1.0f;
		float deltaX=v3Center.x-v3Target.x;
		float deltaZ=v3Center.z-v3Target.z;
		// The angle is taken from the player's yaw only, so pitch and roll don't rotate the radar.
		// Example: a target due north at yaw 0 gives Atan2(0, negative) = 180, angle = -90, so the
		// blip is drawn straight above mapCenter.
		float angle=Mathf.Atan2(deltaX,deltaZ)*57.29578f-270-centerObject.eulerAngles.y;
		
		float deltaXx=dist*Mathf.Cos(angle*0.0174532924f);
		float deltaZz=dist*Mathf.Sin(angle*0.0174532924f);
		
		deltaXx*=mapScale;
		deltaZz*=mapScale;
		
		// A blip is 20 by 20 with its top-left corner at the computed point, so it hangs down and
		// right of the true position. Anything farther than maxDist in 3D is not drawn.
		if(dist<=maxDist)GUI.DrawTexture(new Rect(mapCenter.x+deltaXx,mapCenter.y+deltaZz,20,20),aTexture);
	}


}
