/*
 * Checks level-wide behaviour through object lookups and the GUI text of the last frame: the
 * Tower's trigger, the SAM counter, the radar's textures and counts, the axes' effect on the
 * Wingman and clouds, and the camera aiming at the F14. One test reloads a level inside Play.Log
 * to check the console stays free of exceptions when the drone's tag is removed.
 */
using UnityEngine;
using Xunit;

/// <summary>Hazard, SAM counter, radar, keyboard and camera.</summary>
public class WorldTests
{
	[Fact]
	public void TowerDestroysTheF14AndWhatEntersItsTrigger()
	{
		Play.Level(1);
		// At z 492 the F14 is destroyed with an explosion, while at 489 in the threat tests it
		// goes without one.
		Play.Move("F14", -200, 100, 492);
		Engine.Frame();
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.NotNull(Play.Find("Explosion(Clone)"));
		Engine.Wait(1);
		// After a second exactly one explosion remains.
		Assert.Single(Engine.Objects, o => o.name == "Explosion(Clone)");

		Play.Level(1);
		// Another aircraft entering the trigger is removed and the F14 is left in place.
		Play.Move("Mig31", -200, 100, 489);
		Engine.Wait(0.1f);
		Assert.Null(Play.Find("Mig31"));
		Assert.NotNull(GameObject.FindWithTag("Player"));
	}

	[Fact]
	public void SamCounterCountsTheFramesNearTheSam()
	{
		Play.Level(1);
		Assert.Equal("SAM Hit # 0", Play.Gui("SAM Hit"));
		Play.Move("F14", 0, 5, 240);
		Engine.Wait(1);
		// Substring(10) skips the ten characters of "SAM Hit # "; one second at height 5 near the
		// Sam must count 50 to 53.
		Assert.InRange(int.Parse(Play.Gui("SAM Hit # ").Substring(10)), 50, 53);
	}

	[Theory]
	[InlineData(1, 7, 11)]
	[InlineData(2, 13, 5)]
	public void RadarDrawsBlipsAndCountsFallAsTargetsDie(int level, int planes, int ground)
	{
		Play.Level(level);
		Assert.Contains(Engine.Gui, c => c.kind == "DrawTexture" && c.text == "radarBG");
		Assert.Contains(Engine.Gui, c => c.kind == "DrawTexture" && c.text == "blip");
		Assert.Equal("Fighter Planes  " + planes, Play.Gui("Fighter Planes"));
		Assert.Equal("Ground Targets  " + ground, Play.Gui("Ground Targets"));
		Engine.Press("Fire1");
		Engine.Wait(0.1f);
		Engine.Release("Fire1");
		Assert.True(Play.Until(() => GameObject.FindWithTag("Drone") == null, 5));
		Engine.Frame();
		Assert.Equal("Fighter Planes  " + (planes - 1), Play.Gui("Fighter Planes"));

		// A level with no drone: the radar starts with no error and still finds the rest.
		string log = Play.Log(() =>
		{
			// The tag is cleared before the first frame, so the radar starts with no tagged drone.
			Engine.LoadLevel(level);
			Play.Find("Drone").tag = "Untagged";
			Engine.Frame();
		});
		Assert.DoesNotContain("Exception", log);
		// The untagged drone is no longer counted, so planes is one less while ground is
		// unchanged.
		Assert.Equal("Fighter Planes  " + (planes - 1), Play.Gui("Fighter Planes"));
		Assert.Equal("Ground Targets  " + ground, Play.Gui("Ground Targets"));
	}

	[Fact]
	public void AxesTurnTheWingmanAndSlideTheClouds()
	{
		Play.Level(1);
		Engine.SetAxis("Horizontal", 1);
		Engine.SetAxis("Vertical", 1);
		Engine.Wait(0.1f);
		Vector3 turn = Play.Find("Wingman").transform.eulerAngles;
		// With both axes at 1 for 0.1 s, the Wingman's yaw must be 10–30 and its pitch 330–350.
		Assert.InRange(turn.y, 10, 30);
		Assert.InRange(turn.x, 330, 350);

		Play.Level(2);
		Engine.SetAxis("Horizontal", 1);
		Engine.Wait(0.5f);
		// Half a second of Horizontal slides the two clouds to −20 and 20 on x, each within 0.01.
		Assert.Equal(-20, Play.Find("Cloud1").transform.position.x, 0.01f);
		Assert.Equal(20, Play.Find("Cloud2").transform.position.x, 0.01f);
	}

	[Fact]
	public void CameraFacesTheF14AsItFlies()
	{
		Play.Level(1);
		Transform camera = Play.Find("Camera").transform;
		for (int i = 0; i < 2; i++)
		{
			float pitch = camera.eulerAngles.x;
			Engine.Wait(3);
			Vector3 f14 = GameObject.FindWithTag("Player").transform.position;
			float distance = Vector3.Distance(camera.position, f14);
			// After each 3 s the camera's forward must point at the F14 within 0.01, and its pitch
			// must be lower than before.
			Assert.True(Vector3.Distance(camera.position + camera.forward * distance, f14) < 0.01f);
			Assert.True(camera.eulerAngles.x < pitch);
		}
	}
}
