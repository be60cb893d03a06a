/*
 * Checks each weapon by waiting for its targets to disappear: Play.Until runs frames until a tag
 * or object is gone, and GroundLeft measures how many ground tags still have an object. Tests fire
 * from the start position, move aircraft or the Cruise into range, and in level 2 also check the
 * scene's own AIM, Trap and Rocket.
 */
using UnityEngine;
using Xunit;

/// <summary>Air-to-air missiles, ground attack and chaff.</summary>
public class WeaponTests
{
	/// <summary>
	/// GroundLeft counts the tags that still have at least one object, so it falls only when a
	/// tag's last object is gone.
	/// </summary>
	static readonly string[] Ground = { "building1", "building3", "t34", "tank85", "rocket1", "rocketlauncher1" };

	static int GroundLeft()
	{
		int n = 0;
		foreach (string tag in Ground)
			if (GameObject.FindWithTag(tag) != null) n++;
		return n;
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void FireBurstAtTheStartDestroysAnAircraftWithAnExplosion(int level)
	{
		Play.Level(level);
		Engine.Press("Fire1");
		Engine.Wait(0.1f);
		Engine.Release("Fire1");
		Assert.True(Play.Until(() => GameObject.FindWithTag("Drone") == null, 5));
		Assert.NotNull(Play.Find("Explosion(Clone)"));

		// Once the first burst is gone, a later one still finds the aircraft left.
		Engine.Wait(3);
		// Level 1 and level 2 keep a different aircraft for the second burst.
		string aircraft = level == 1 ? "MIG29C" : "F18";
		Play.Tap("Fire1");
		// The aircraft is put 60 ahead of the F14 at height 100, in the second burst's path.
		Play.Move(aircraft, 0, 100, GameObject.FindWithTag("Player").transform.position.z + 60);
		Assert.True(Play.Until(() => Play.Find(aircraft) == null, 3));
	}

	[Fact]
	public void AimAndTrapEachDestroyTheirAircraft()
	{
		Play.Level(2);
		Transform trap = Play.Find("Trap").transform, mig31 = Play.Find("Mig31").transform;
		float distance = Vector3.Distance(trap.position, mig31.position);
		// Trap's forward must point at Mig31 within 0.1 at the start of level 2.
		Assert.True(Vector3.Distance(trap.position + trap.forward * distance, mig31.position) < 0.1f);
		Assert.True(Play.Until(() => GameObject.FindWithTag("Mig31") == null, 8));
		Assert.True(Play.Until(() => GameObject.FindWithTag("U2") == null, 10));
		Assert.NotNull(Play.Find("Explosion(Clone)"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void Fire2DestroysAGroundTarget(int level)
	{
		Play.Level(level);
		if (level == 2)
		{
			// The bomb lives 5 s: it is dropped closer, with the Rocket sent away.
			Play.Move("Rocket", 5000, 100, -5000);
			Engine.Wait(5);
		}
		Play.Tap("Fire2");
		// The test passes once any ground tag loses its last object within 10 s.
		Assert.True(Play.Until(() => GroundLeft() < Ground.Length, 10));
		Assert.NotNull(Play.Find("Explosion(Clone)"));
	}

	[Fact]
	public void RocketDestroysAGroundTarget()
	{
		Play.Level(2);
		// No button is pressed: in level 2 a ground target must still be destroyed within 10 s.
		Assert.True(Play.Until(() => GroundLeft() < Ground.Length, 10));
	}

	[Fact]
	public void ChaffNearTheSamOrACruiseMissileDestroysIt()
	{
		Play.Level(1);
		// The chaff is dropped after 8 s of flight, when the Sam is expected to be close enough.
		Engine.Wait(8);
		Play.Tap("Cheff");
		Assert.True(Play.Until(() => GameObject.FindWithTag("Sam") == null, 7));
		Play.Move("Cruise", 20, 100, GameObject.FindWithTag("Player").transform.position.z + 150);
		Play.Tap("Cheff");
		Assert.True(Play.Until(() => Play.Find("Cruise") == null, 7));

		Play.Level(2);
		Play.Move("Cruise", 20, 100, 150);
		Play.Tap("Cheff");
		Assert.True(Play.Until(() => Play.Find("Cruise") == null, 7));
		// In level 2 the Sam must survive chaff dropped only near the Cruise.
		Assert.NotNull(GameObject.FindWithTag("Sam"));
	}
}
