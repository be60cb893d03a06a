using UnityEngine;
/// <summary>
/// Draws a radar panel with blips for tagged enemy aircraft and ground targets around this object,
/// plus counts of which tracked enemy types are still active.
/// </summary>
public class Radar2 : MonoBehaviour{
	
	//RADAR BLIPS
	
	public Texture blip; //blip for enemy planes
	public Texture blip2; //blip for enemy tank
	public Texture blip3; // blip for armor field bases and outposts
	public Texture blip4; // blip for launchers and mobile rockets

	public Texture radarBG; //radar background
	public Transform centerObject; //center of the radar


	/// <summary>
	/// Each field is 1 while its matching reference object exists and is active, otherwise 0. The
	/// counters are summed in OnGUI, so they count active types, not how many objects share a tag.
	/// </summary>
	int mf31,mfd,mf29,mf15,mf16,mf18,mfu2,mf29c,mf15c,mf16c,mf18c,mfu2c,mf31c;
	int bt3, bt34, bt85, btr1, btrc1;
	public GameObject[] target; // targets in the air
	public GameObject[] targetGround; // targets on the ground
	public GameObject building3; // enemy BUILDING 3
	public GameObject tank34; // enemy TANK 34
	public GameObject tank85; // enemy TANK 85
	public GameObject rocket1; // enemy ROCKET 1
	public GameObject rocketlauncher1; // enemy ROCKET LAUNCHER 1
	
	public GameObject mig29; // enemy MIG 29
	public GameObject f15; // enemy F 15
	public GameObject f16; // enemy F 16
	public GameObject f18; // enemy F 18
	public GameObject u2; // enemy U 2
	
	// navy pack
	
	public GameObject exp; // explosion
	
	public GameObject explosionPrefab; // explosion
	
	// CLONES - DOMINATOR
	
	public GameObject mig31; // clone MIG 31
	public GameObject drone; // clone drone
	
	// CLONES - no reinforced armor
	
	public GameObject mig29c;
	public GameObject f15c;
	public GameObject f16c;
	public GameObject f18c;
	public GameObject u2c;
	public GameObject mig31c;
	
	
	
	
	public float mapScale=0.3f;
	public Vector2 mapCenter=new Vector2(125,125);
	
	public string m1="Mig31"; ////////////////////////////////////////////////////
	public string d1="Drone"; ///////////////////////////////////////////////////
	public string m9="Mig29"; /////////////////////////////////////////////////// this is the name of the TAG on target that is assigned to the planes
	public string f5="f15"; //////////////////////////////////////////////////
	public string f6="F16"; ////////////////////////////////////////////////
	public string f8="F18"; ///////////////////////////////////////////////////
	public string u="U2"; /////////////////////////////////////////////////////
	public string m1c="MIG31C"; //clones
	public string m9c="MIG29C";
	public string f5c="F15C";
	public string f6c="F16C";
	public string f8c="F18C";
	public string uc="U2C";
	public string b3="building3"; // name of TAG on ALL BUILDINGS
	public string t4="t34"; // name of TAG on ALL  TANKS type 1
	public string t85="tank85"; // name of TAG on ALL  TANKS type 2
	public string r1="rocket1"; // name of TAG on ALL ROCKETS ON GROUND
	public string rk1="rocketlauncher1"; // name of TAG on ALL ANTI AIR TURRENT
	
	public float maxDist=400;//If a blip is more than this in front, left or right this distance it will not be drawn

	/// <summary>
	/// A tag that no object in the scene carries leaves its field null; the fields after it are
	/// still set. LateUpdate then points each at the nearest live object of its tag.
	/// </summary>
	void Start(){ // STARTUP ROUTINE
	
	// The radar is always centered on the object holding this component, whatever was set in the
	// inspector.
	centerObject=GetComponent<Transform>();
	
	// CLONES
	//
	mig29=GameObject.FindWithTag("Mig29");
	mig31=GameObject.FindWithTag("Mig31");
	f15=GameObject.FindWithTag("f15");
	f16=GameObject.FindWithTag("F16");
	f18=GameObject.FindWithTag("F18");
	u2=GameObject.FindWithTag("U2");
	
	// CLONES - no reinforced armor
	mig29c=GameObject.FindWithTag("MIG29C");
	f15c=GameObject.FindWithTag("F15C");
	f16c=GameObject.FindWithTag("F16C");
	f18c=GameObject.FindWithTag("F18C");
	u2c=GameObject.FindWithTag("U2C");
	mig31c=GameObject.FindWithTag("MIG31C");
	//
	//
	// CLONES
	//
	drone=GameObject.FindWithTag("Drone");
	//
	//
	// ADDON PACK
	building3=GameObject.FindWithTag("building3"); // main targets 2
	tank34=GameObject.FindWithTag("t34"); // main targets 2
	tank85=GameObject.FindWithTag("tank85"); // main targets 2
	rocket1=GameObject.FindWithTag("rocket1"); // main targets 2
	rocketlauncher1=GameObject.FindWithTag("rocketlauncher1"); // main targets 2
	
	
			
}
	
	// UPDATE FOR ALL THE BLIPS TO SHOW UP ON THE RADAR
	void LateUpdate(){
	
		// Every reference follows the nearest live object of its tag, so a type stays counted and
		// drawn while any object with that tag is left.
		mig29=nearest(m9); mig31=nearest(m1); f15=nearest(f5); f16=nearest(f6); f18=nearest(f8); u2=nearest(u);
		mig29c=nearest(m9c); mig31c=nearest(m1c); f15c=nearest(f5c); f16c=nearest(f6c); f18c=nearest(f8c); u2c=nearest(uc);
		drone=nearest(d1); building3=nearest(b3); tank34=nearest(t4); tank85=nearest(t85); rocket1=nearest(r1); rocketlauncher1=nearest(rk1);
	
		// ADDON PACK
		if(building3!=null && building3.activeSelf)
		{
			bt3=1;
		}	
		else
		{
			bt3=0;
		}
			
		if(tank34!=null && tank34.activeSelf)
		{
			bt34=1;
		}	
		else
		{
			bt34=0;
		}		
		if(tank85!=null && tank85.activeSelf)
		{
			bt85=1;
		}	
		else
		{
			bt85=0;
		}		
		if(rocket1!=null && rocket1.activeSelf)
		{
			btr1=1;
		}	
		else
		{
			btr1=0;
		}		
		if(rocketlauncher1!=null && rocketlauncher1.activeSelf)
		{
			btrc1=1;
		}	
		else
		{
			btrc1=0;
		}
		
		
		if(drone!=null && drone.activeSelf)
		{
			mfd=1;
		}	
		else
		{
			mfd=0;
		}
			
			
		if(mig31!=null && mig31.activeSelf)
		{
			mf31=1;
		}	
		else
		{
			mf31=0;
		}	
		if(mig29!=null && mig29.activeSelf)
		{
			mf29=1;
		}	
		else
		{
			mf29=0;
		}	
		if(f15!=null && f15.activeSelf)
		{
			mf15=1;
		}	
		else
		{
			mf15=0;
		}	
		if(f16!=null && f16.activeSelf)
		{
			mf16=1;
		}	
		else
		{
			mf16=0;
		}	
		
		if(u2!=null && u2.activeSelf)
		{
			mfu2=1;
		}	
		else
		{
			mfu2=0;
		}
	
		if(f18!=null && f18.activeSelf)
		{
			mf18=1;
		}	
		else
		{
			mf18=0;
		}
		
			
		if(mig29c!=null && mig29c.activeSelf)
		{
			mf29c=1;
		}	
		else
		{
			mf29c=0;
		}	
		if(f15c!=null && f15c.activeSelf)
		{
			mf15c=1;
		}	
		else
		{
			mf15c=0;
		}	
		if(f16c!=null && f16c.activeSelf)
		{
			mf16c=1;
		}	
		else
		{
			mf16c=0;
		}	
		
		if(u2c!=null && u2c.activeSelf)
		{
			mfu2c=1;
		}	
		else
		{
			mfu2c=0;
		}
	
		if(f18c!=null && f18c.activeSelf)
		{
			mf18c=1;
		}	
		else
		{
			mf18c=0;
		}
		
		
		
		if(mig31c!=null && mig31c.activeSelf)
		{
			mf31c=1;
		}	
		else
		{
			mf31c=0;
		}	
		
	
	}
	void OnGUI(){ // RADAR INTERFACE FOR DISPLAY OF ALL SELECTED FIGHTER PLANES AND GROUND TARGETS
		
		// The 180 by 180 background starts 100 pixels up and left of mapCenter, so it is not
		// centered on it; the blips are drawn around mapCenter itself.
		GUI.DrawTexture(new Rect(mapCenter.x-100,mapCenter.y-100,180,180),radarBG);
	
		// Called before the count buttons so the blips are drawn first each OnGUI pass.
		DrawBlipsFor();//Progresses through all the enemies and draws a blip for them if needed
	
			// FIGHTER PLANE COUNT FOR RADAR
		
			GUI.Button(new Rect(Screen.width-150,Screen.height/8-40,130,40), 
			"Fighter Planes  " + (mfd + mf31 + mf29 + mf15 + mf16 + mfu2 + mf18 + mfu2c + mf16c + mf18c + mf15c + mf29c + mf31c));
	
			// GROUND TARGET COUNT FOR RADAR
		
			GUI.Button(new Rect(Screen.width-300,Screen.height/8-40,130,40), 
			"Ground Targets  " + (bt3 + bt34 + bt85 + btr1 + btrc1));
	
		
		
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
	// Each type has one reference object, the nearest of its tag, and its distance gates the whole
	// tag group.
	if(drone!=null && drone.active && Vector3.Distance(transform.position, drone.transform.position)<150.1f)
	{
		// FindGameObjectsWithTag runs for every matching type on every OnGUI call, and OnGUI can
		// run several times per frame.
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
	// The Mig29 groups use a shorter gate of 100.1 than the other aircraft at 150.1.
	if(mig29!=null && mig29.active && Vector3.Distance(transform.position, mig29.transform.position)<100.1f)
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
	if(u2c!=null && u2c.active && Vector3.Distance(transform.position, u2c.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(uc);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}
	if(f18c!=null && f18c.active && Vector3.Distance(transform.position, f18c.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(f8c);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}		
	if(f15c!=null && f15c.active && Vector3.Distance(transform.position, f15c.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(f5c);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}	
	if(f16c!=null && f16c.active && Vector3.Distance(transform.position, f16c.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(f6c);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}	
	if(mig31c!=null && mig31c.active && Vector3.Distance(transform.position, mig31c.transform.position)<150.1f)
	{
		target=GameObject.FindGameObjectsWithTag(m1c);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}	
	if(mig29c!=null && mig29c.active && Vector3.Distance(transform.position, mig29c.transform.position)<100.1f)
	{
		target=GameObject.FindGameObjectsWithTag(m9c);		
		foreach(GameObject go in target){
		drawBlip(go,blip);
		}
	}

	
	// BUILDING RADAR 
	
	if(building3!=null && building3.active && Vector3.Distance(transform.position, building3.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		// Ground groups use wider gates of 320.1 to 520.1, but drawBlip still hides anything
		// beyond maxDist.
		targetGround=GameObject.FindGameObjectsWithTag(b3);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip3);
		}
	}
	
	// TANK RADAR
	
	if(tank34!=null && tank34.active && Vector3.Distance(transform.position, tank34.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(t4);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip2);
		}
	}

	if(tank85!=null && tank85.active && Vector3.Distance(transform.position, tank85.transform.position)<320.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(t85);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip2);
		}
	}

	// MOBILE ROCKET RADAR ON GROUND
	if(rocket1!=null && rocket1.active && Vector3.Distance(transform.position, rocket1.transform.position)<320.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(r1);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip3);
		}
	}

	// ROCKET LAUNCHERS RADAR
	if(rocketlauncher1!=null && rocketlauncher1.active && Vector3.Distance(transform.position, rocketlauncher1.transform.position)<520.1f) //AIR DEFENSE PACK
	{
		targetGround=GameObject.FindGameObjectsWithTag(rk1);		
		foreach(GameObject go in targetGround){
		drawBlip(go,blip3);
		}
	}
	
	
	
	} // END DRAW of BLIPS

	
	
	
	
	//Draws the blip for a target
	void drawBlip(GameObject go,Texture aTexture){
		Vector3 v3Center=centerObject.position;
		Vector3 v3Target=go.transform.position;
		
		float dist=Vector3.Distance(v3Center,v3Target)*1.0f;
		float deltaX=v3Center.x-v3Target.x;
		float deltaZ=v3Center.z-v3Target.z;
		// Bearing in degrees from the target back toward the center, shifted by 270 and by this
		// object's yaw so the radar turns with the player. Example: target due east at yaw 0 gives
		// deltaX negative, deltaZ 0, Atan2 = -90, angle = -360, so cos is 1 and the blip lands to
		// the right of mapCenter.
		float angle=Mathf.Atan2(deltaX,deltaZ)*57.29578f-270-centerObject.eulerAngles.y;
		
		// Converts the bearing back to screen offsets; the constant turns degrees into radians.
		// Screen y grows downward in IMGUI, so a positive deltaZz moves the blip down.
		float deltaXx=dist*Mathf.Cos(angle*0.0174532924f);
		float deltaZz=dist*Mathf.Sin(angle*0.0174532924f);
		
		deltaXx*=mapScale;
		deltaZz*=mapScale;
		
		// The cutoff uses full 3D distance, height included, so a high target can be hidden even
		// when it is close on the ground plane. Example: dist 300 with mapScale 0.3 puts the blip
		// 90 pixels from mapCenter.
		if(dist<=maxDist)GUI.DrawTexture(new Rect(mapCenter.x+deltaXx,mapCenter.y+deltaZz,20,20),aTexture);
	}
} // END
