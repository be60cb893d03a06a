/*
 * Checks the launchers, the bullet, the Tower's trigger and the SAM counter by pinning the F14 at
 * chosen points while frames run. LaunchWithF14At moves the F14 back every frame and reports
 * whether a SAM missile or bullet clone has appeared within the time given. Random.InitState(1)
 * runs before the level loads so random launch timing repeats from run to run.
 */
using UnityEngine;
using Xunit;

/// <summary>Rules of the launchers, the bullet, the Tower's trigger and the SAM counter.</summary>
public class ThreatTests
{
	/// <summary>Keeps the F14 at a point while frames run, until a clone appears.</summary>
	static bool LaunchWithF14At(float x, float y, float z, float seconds) =>
		Play.Until(() =>
		{
			Play.Move("F14", x, y, z);
			return Play.Find("SamMissile(Clone)") != null || Play.Find("Bullet(Clone)") != null;
		}, seconds);

	[Fact]
	public void NoLaunchBeyondThePlayerGates()
	{
		UnityEngine.Random.InitState(1);
		Play.Level(1);
		// Each pair of points differs by 0.3 on z: 430.2 short of 1100 gives no launch in 20 s and
		// 429.9 short gives one, so the gate edge lies between.
		Assert.False(LaunchWithF14At(300, 0, 1100 - 430.2f, 20));
		Assert.True(LaunchWithF14At(300, 0, 1100 - 429.9f, 20));

		Play.Level(1);
		Assert.False(LaunchWithF14At(-150, 0, 600 - 150.2f, 30));
		Assert.True(LaunchWithF14At(-150, 0, 600 - 149.9f, 30));
	}

	[Fact]
	public void BulletReachingTheF14LoadsLevel0()
	{
		UnityEngine.Random.InitState(1);
		Play.Level(1);
		Assert.True(Play.Until(() =>
		{
			Play.Move("F14", 300, 420, 1100);
			return Play.Find("Bullet(Clone)") != null;
		}, 20));
		// Placing the F14 on the bullet makes them meet in the next frame.
		Play.Find("F14").transform.position = Play.Find("Bullet(Clone)").transform.position;
		Engine.Frame();
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void F14EnteringTheTowerTriggerIsRemovedWithoutAnExplosion()
	{
		Play.Level(1);
		// At z 489 the F14 is inside the trigger; it is removed and no explosion is made.
		Play.Move("F14", -200, 100, 489);
		Engine.Wait(0.1f);
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.Null(Play.Find("Explosion(Clone)"));
	}

	[Fact]
	public void SamCounterStaysZeroOutside10Point1()
	{
		Play.Level(1);
		// At height 10.2 for 5 s the counter must stay at zero.
		Play.Move("F14", 0, 10.2f, 200);
		Engine.Wait(5);
		Assert.Equal("SAM Hit # 0", Play.Gui("SAM Hit"));
	}
}
