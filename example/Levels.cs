// The levels that the lost scene files held: level 0 the menu, levels 1 and 2 one shared world
// with each level's additions, every script placed and wired as a scene would set it.
using UnityEngine;

public static class Levels
{
	public static void Register()
	{
		Engine.RegisterLevel(0, () => new GameObject("Menu").AddComponent<MainMenu>());
		Engine.RegisterLevel(1, LevelOne);
		Engine.RegisterLevel(2, LevelTwo);
	}

	static GameObject Make(string name, string tag, float x, float y, float z)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Prefab(string name)
	{
		GameObject go = Engine.Prefab(name);
		go.AddComponent<Rigidbody>();
		return go;
	}

	static GameObject Collide(GameObject go, float radius, bool isTrigger = false)
	{
		var collider = go.AddComponent<Collider>();
		collider.radius = radius;
		collider.isTrigger = isTrigger;
		return go;
	}

	/// <summary>What levels 1 and 2 share.</summary>
	class World
	{
		public GameObject F14, Explosion, Cheff;
		public Buttons Up, Down, Left, Right, Fire1, Fire2, CheffButton;
		public Texture Blip = new Texture("blip"), Blip2 = new Texture("blip2"), Blip3 = new Texture("blip3"),
			Blip4 = new Texture("blip4"), RadarBG = new Texture("radarBG");

		public World()
		{
			Explosion = Engine.Prefab("Explosion");
			Make("Mig29", "Mig29", -40, 100, 200).AddComponent<Mig29x>();
			Collide(Make("Mig31", "Mig31", 40, 100, 220), 2).AddComponent<Rigidbody>().gameObject.AddComponent<Mig31movement>();
			Make("f15", "f15", -80, 110, 260).AddComponent<Ffifteen>();
			Make("F16", "F16", 80, 110, 280).AddComponent<Fsixteen>();
			Make("F18", "F18", 0, 120, 320).AddComponent<Feighteen>();
			Make("U2", "U2", 0, 200, 400).AddComponent<U2>();
			Make("Drone", "Drone", 0, 100, 150).AddComponent<HeliMovement>();
			Make("MIG29C", "MIG29C", -40, 100, 1000).AddComponent<Mig29x>();
			Collide(Make("MIG31C", "MIG31C", 40, 100, 1020), 2).AddComponent<Rigidbody>().gameObject.AddComponent<Mig31movement>();
			Make("F15C", "F15C", -80, 110, 1060).AddComponent<Ffifteen>();
			Make("F16C", "F16C", 80, 110, 1080).AddComponent<Fsixteen>();
			Make("F18C", "F18C", 0, 120, 1120).AddComponent<Feighteen>();
			Make("U2C", "U2C", 0, 200, 1200).AddComponent<U2>();

			GameObject samMissile = Prefab("SamMissile");
			samMissile.rigidbody.mass = 100;
			samMissile.AddComponent<Samposition>().explosionPrefab = Explosion;
			GameObject bullet = Prefab("Bullet");
			bullet.AddComponent<Bullets>().explosionPrefab = Explosion;
			GameObject cruiseMissile = Engine.Prefab("CruiseMissile");
			cruiseMissile.tag = "Cruise";
			cruiseMissile.AddComponent<CruiseGuidance>().explosionPrefab = Explosion;
			Cheff = Prefab("Cheff");
			Cheff.AddComponent<SamKiller>().explosionPrefab = Explosion;

			Make("building1", "building1", -100, 0, 600);
			Make("building3", "building3", 100, 0, 600).AddComponent<CruseFire>().right1 = cruiseMissile;
			Make("t34", "t34", -50, 0, 350);
			Make("tank85", "tank85", 50, 0, 350);
			Make("rocket1", "rocket1", -150, 0, 600).AddComponent<Planeradar>().right1 = samMissile;
			var launcher = Make("rocketlauncher1", "rocketlauncher1", 300, 0, 1100).AddComponent<Radarmissile>();
			launcher.left1 = samMissile;
			launcher.right1 = bullet;
			Make("Sam", "Sam", 0, 0, 250);
			Make("Base", "buildingGround", 0, 0, -300);

			var cruise = Make("Cruise", "Cruise", 60, 100, 1150).AddComponent<CruiseGuidance>();
			cruise.transform.rotation = Quaternion.Euler(0, 180, 0);
			cruise.explosionPrefab = Explosion;
			var cruise1 = Make("Cruise1", "Cruise1", -60, 100, 1000).AddComponent<CruiseGuidance2>();
			cruise1.transform.rotation = Quaternion.Euler(0, 180, 0);
			cruise1.explosionPrefab = Explosion;

			F14 = Make("F14", "Player", 0, 100, 0);
			F14.AddComponent<Rigidbody>();
			Collide(F14, 2);
			Make("Camera", "MainCamera", 0, 110, -30).AddComponent<lookAt>().xss = F14.transform;
			Up = Button("Up");
			Down = Button("Down");
			Left = Button("Left");
			Left.gameObject.AddComponent<LeftButton>();
			Right = Button("Right");
			Fire1 = Button("Fire1");
			Fire2 = Button("Fire2");
			CheffButton = Button("Cheff");
		}

		/// <summary>The F14's control script (Realobjects or ControlsF14) and radar (Radard or Radar2),
		/// wired as the scene set their fields.</summary>
		public void Wire(dynamic controls, GameObject left, GameObject right, dynamic radar)
		{
			controls.button_Up = Up;
			controls.button_Down = Down;
			controls.button_Left = Left;
			controls.button_Right = Right;
			controls.button_Fire1 = Fire1;
			controls.button_Fire2 = Fire2;
			controls.button_Cheff = CheffButton;
			controls.cheff_1 = Cheff;
			controls.left_1 = left;
			controls.right_1 = right;
			radar.blip = Blip;
			radar.blip2 = Blip2;
			radar.blip3 = Blip3;
			radar.blip4 = Blip4;
			radar.radarBG = RadarBG;
			radar.explosionPrefab = Explosion;
		}

		static Buttons Button(string name) => new GameObject(name).AddComponent<Buttons>();
	}

	static void LevelOne()
	{
		var w = new World();
		GameObject sparrow = Prefab("Sparrow"), jdam = Prefab("JDAM");
		sparrow.AddComponent<SParrowd>().explosionPrefab = w.Explosion;
		jdam.AddComponent<Missile4>().explosionPrefab = w.Explosion;
		var controls = w.F14.AddComponent<Realobjects>();
		var radar = w.F14.AddComponent<Radard>();
		w.Wire(controls, sparrow, jdam, radar);
		radar.tank35 = Make("t35", "t35", -120, 0, 420);
		radar.tank36 = Make("t36", "t36", 120, 0, 450);
		radar.tank86 = Make("tank86", "tank86", 150, 0, 380);
		radar.rocketlauncher2 = Make("rocketlauncher2", "rocketlauncher2", -300, 0, 1100);
		radar.rocketlauncher3 = Make("rocketlauncher3", "rocketlauncher3", 0, 0, 1300);

		GameObject tower = Make("Tower", "Untagged", -200, 100, 500);
		tower.AddComponent<Collisiond>().explosionPrefab = w.Explosion;
		Collide(tower, 10, true);
		Collide(Make("Respawn", "Respawn", 40, 100, 1050), 2);
		Make("Wingman", "Untagged", -30, 100, 0).AddComponent<Rigidbody>().gameObject.AddComponent<RotationObject>();
	}

	static void LevelTwo()
	{
		var w = new World();
		GameObject sparrow2 = Prefab("Sparrow2"), bomb = Prefab("Bomb");
		sparrow2.AddComponent<St2Sparrow>().explosionPrefab = w.Explosion;
		bomb.AddComponent<GroundD>().explosionPrefab = w.Explosion;
		w.Wire(w.F14.AddComponent<ControlsF14>(), sparrow2, bomb, w.F14.AddComponent<Radar2>());

		Make("AIM", "Untagged", 5, 100, 0).AddComponent<Airtoground>().explosionPrefab = w.Explosion;
		Make("Rocket", "Untagged", -5, 100, 0).AddComponent<Missile2>().explosionPrefab = w.Explosion;
		Make("Trap", "Untagged", 40, 100, 260).AddComponent<testing>();
		Make("Cloud1", "Untagged", -50, 150, 100).AddComponent<FirstObject>();
		Make("Cloud2", "Untagged", 50, 150, 100).AddComponent<SecondObject>();
	}
}
