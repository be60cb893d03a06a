/*
 * Loads levels 1 and 2 through Play and Engine and checks the player's controls only by what they
 * change: clicks at fixed screen points switch Engine.Level, pressing then releasing or leaving
 * Left sets and clears button_Touch on two components, held direction buttons move and rotate the
 * F14 by bounded amounts, and the three fire buttons spawn clones whose removal frames are timed.
 * Each test begins with Play.Level, so it starts from a freshly loaded level with both axes at
 * zero.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Level buttons, on-screen buttons, flight and weapons.</summary>
public class PlayerTests
{
	[Fact]
	public void LevelButtonsLoadTheirLevels()
	{
		Play.Level(1);
		// The frame between the click and the assert lets the click take effect before
		// Engine.Level is read.
		Engine.Click(930, 745);
		Engine.Frame();
		Assert.Equal(0, Engine.Level);

		Play.Level(2);
		Engine.Click(870, 745);
		Engine.Frame();
		Assert.Equal(1, Engine.Level);
		// One more frame runs in level 1 before the click that is expected to load level 2.
		Engine.Frame();
		Engine.Click(810, 745);
		Engine.Frame();
		Assert.Equal(2, Engine.Level);
	}

	[Fact]
	public void OnScreenButtonIsHeldFromPressUntilReleaseOrLeave()
	{
		Play.Level(1);
		GameObject left = Play.Find("Left");
		Engine.Press("Left");
		Engine.Frame();
		// Both the Buttons and the LeftButton components on the same object are expected to follow
		// the same press.
		Assert.True(left.GetComponent<Buttons>().button_Touch);
		Assert.True(left.GetComponent<LeftButton>().button_Touch);
		Engine.Release("Left");
		Engine.Frame();
		Assert.False(left.GetComponent<Buttons>().button_Touch);
		Assert.False(left.GetComponent<LeftButton>().button_Touch);

		Engine.Press("Left");
		// A press held for a second keeps the flag set; Leave then clears it on both components
		// just as Release does.
		Engine.Wait(1);
		Assert.True(left.GetComponent<Buttons>().button_Touch);
		Engine.Leave("Left");
		Engine.Frame();
		Assert.False(left.GetComponent<Buttons>().button_Touch);
		Assert.False(left.GetComponent<LeftButton>().button_Touch);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void F14FliesStraightAndTurnsWhileButtonsAreHeld(int level)
	{
		Play.Level(level);
		Engine.Wait(25);
		Transform f14 = GameObject.FindWithTag("Player").transform;
		// With no input, after Wait(25) z must be within 1 of 20.4 × 25 = 510, while x stays at 0
		// and y at 100 within 0.01.
		Assert.InRange(f14.position.z, 20.4f * 25 - 1, 20.4f * 25 + 1);
		Assert.InRange(f14.position.x, -0.01f, 0.01f);
		Assert.InRange(f14.position.y, 99.99f, 100.01f);

		Engine.Press("Left");
		Engine.Wait(0.5f);
		Engine.Release("Left");
		Engine.Frame();
		// Half a second of Left must yaw to 360 − 30 × 1.734 ≈ 307.98 degrees within 1; Euler y
		// wraps into 0–360, so a left turn reads just below 360.
		Assert.InRange(f14.eulerAngles.y, 360 - 30 * 1.734f - 1, 360 - 30 * 1.734f + 1);
		float x = f14.position.x;
		Engine.Press("Right");
		Engine.Wait(0.25f);
		Engine.Release("Right");
		Engine.Press("Up");
		Engine.Wait(0.1f);
		Engine.Release("Up");
		Engine.Frame();
		// A quarter second of Right takes back half the yaw, to 360 − 15 × 1.734 ≈ 333.99, and 0.1
		// s of Up pitches to 6 × 3.434 ≈ 20.6; x falls because the heading is still left of
		// straight.
		Assert.InRange(f14.eulerAngles.y, 360 - 15 * 1.734f - 1, 360 - 15 * 1.734f + 1);
		Assert.InRange(f14.eulerAngles.x, 6 * 3.434f - 1, 6 * 3.434f + 1);
		Assert.True(f14.position.x < x);
		Engine.Press("Down");
		Engine.Wait(0.2f);
		Engine.Release("Down");
		Engine.Frame();
		// Down held twice as long as Up is expected to end at the mirror pitch, 360 − 20.6 ≈
		// 339.4.
		Assert.InRange(f14.eulerAngles.x, 360 - 6 * 3.434f - 1, 360 - 6 * 3.434f + 1);
	}

	[Theory]
	[InlineData(1, "Sparrow", 5, "JDAM", 7)]
	[InlineData(2, "Sparrow2", 4, "Bomb", 5)]
	public void WeaponsSpawnPushedClonesThatLastTheirLifetimes(int level, string air, float airLife, string ground, float groundLife)
	{
		Play.Level(level);
		// Far from every target, so that nothing is hit before the lifetimes end.
		Play.Move("F14", 0, 100, -2000);
		// All three buttons are pressed in one frame and released in the next, so each weapon
		// fires from a single press.
		Engine.Press("Fire1");
		Engine.Press("Fire2");
		Engine.Press("Cheff");
		Engine.Frame();
		Engine.Release("Fire1");
		Engine.Release("Fire2");
		Engine.Release("Cheff");
		Engine.Frame();
		Assert.NotNull(Play.Find(air + "(Clone)"));
		Assert.NotNull(Play.Find(ground + "(Clone)"));
		Transform cheff = Play.Find("Cheff(Clone)").transform, missile = Play.Find(air + "(Clone)").transform;
		// Saved so that frame 60 can check the chaff moved along +z and the missile rose by more
		// than 5.
		float z = cheff.position.z, y = missile.position.y;
		var gone = new Dictionary<string, float>();
		// Counting starts at 2 because two frames have already run since the press; the first
		// frame a clone is missing sets its lifetime to frame / 60, so frame 300 gives 5 s.
		for (int frame = 2; frame <= 8 * 60; frame++)
		{
			Engine.Frame();
			foreach (string name in new[] { air, ground, "Cheff" })
				if (!gone.ContainsKey(name) && Play.Find(name + "(Clone)") == null) gone[name] = frame / 60f;
			if (frame == 60) Assert.True(cheff.position.z > z + 0.1f && missile.position.y > y + 5);
		}
		// The 0.02 s tolerance is about one frame at 60 frames a second; the chaff is expected to
		// last 7 s in both levels.
		Assert.InRange(gone[air], airLife - 0.02f, airLife + 0.02f);
		Assert.InRange(gone[ground], groundLife - 0.02f, groundLife + 0.02f);
		Assert.InRange(gone["Cheff"], 7 - 0.02f, 7 + 0.02f);
	}
}
