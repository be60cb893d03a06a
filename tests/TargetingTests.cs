/*
 * Checks the missiles' target choice by reading each script's public target field through
 * reflection and counting Explosion clones. Each row fires a weapon or uses one already in the
 * scene, sets two candidates in range ahead of it, then moves both out of range and finally puts
 * the chosen one 5 ahead of the missile to see both removed with one explosion.
 */
using UnityEngine;
using Xunit;

/// <summary>Missile targeting rules: last candidate in range wins, nothing in range keeps the
/// target, far-target fallback, a hit removes the target and the missile.</summary>
public class TargetingTests
{
	static GameObject Target(string missile)
	{
		var script = Play.Find(missile).GetComponent<MonoBehaviour>();
		// The first MonoBehaviour on the object and its public field named target are read, and
		// the value is cast to GameObject.
		return (GameObject)script.GetType().GetField("target").GetValue(script);
	}

	static int Explosions()
	{
		int n = 0;
		foreach (GameObject go in Engine.Objects)
			if (go.name == "Explosion(Clone)") n++;
		return n;
	}

	[Theory]
	[InlineData(1, "Fire1", "Sparrow(Clone)", "Mig29", "F16", 90)]
	[InlineData(2, "Fire1", "Sparrow2(Clone)", "U2", "F18", 90)]
	[InlineData(2, null, "AIM", "MIG31C", "F16C", 110)]
	[InlineData(1, "Fire2", "JDAM(Clone)", "building1", "building3", 290)]
	[InlineData(2, "Fire2", "Bomb(Clone)", "building1", "tank85", 290)]
	[InlineData(2, null, "Rocket", "building3", "t34", 290)]
	[InlineData(1, "Cheff", "Cheff(Clone)", "Sam", "Cruise", 190)]
	public void LastCandidateInRangeWinsIsKeptAndIsHitOnce(int level, string button, string missile, string first, string last, float distance)
	{
		Play.Level(level);
		// Rows with no button use a missile already in the scene instead of a fired clone.
		if (button != null) Play.Tap(button);
		Play.Move(missile, 0, 500, 0);
		Play.Move(first, 0, 500, 30);
		Play.Move(last, 0, 500, distance);
		Engine.Wait(0.1f);
		// With candidates at 30 and at the row's distance, the farther, last placed one must be
		// the target.
		Assert.Same(Play.Find(last), Target(missile));

		Play.Move(first, 0, 500, 1000);
		Play.Move(last, 0, 500, 1000);
		Engine.Wait(0.1f);
		// Both moved 1000 away leaves nothing in range, and the target must stay the same.
		Assert.Same(Play.Find(last), Target(missile));

		int explosions = Explosions();
		Transform m = Play.Find(missile).transform;
		// The target is placed 5 ahead along the missile's forward so the next frames bring them
		// together.
		Play.Find(last).transform.position = m.position + m.forward * 5;
		Engine.Wait(0.1f);
		Assert.Null(Play.Find(last));
		Assert.Null(Play.Find(missile));
		Engine.Wait(0.5f);
		// Exactly one explosion is added for the hit.
		Assert.Equal(explosions + 1, Explosions());
	}

	[Fact]
	public void AimFallsBackOnAnAircraftBeyond1500()
	{
		Play.Level(2);
		Engine.Frame();
		Assert.Null(Target("AIM"));
		Play.Move("F18C", 0, 100, 1600);
		Engine.Frame();
		// AIM has no target right after level 2 loads, and picks F18C once it is 1600 ahead.
		Assert.Same(Play.Find("F18C"), Target("AIM"));
	}
}
