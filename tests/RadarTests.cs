/*
 * Checks the radar by reading the GUI controls drawn in the last frame: Blips gathers the
 * rectangles of DrawTexture controls with one texture name, and Place moves an object relative to
 * the F14 and runs a frame so the radar redraws. The tests move drones and buildings across
 * distance limits, turn the F14 and kill a ground target, then compare blips and count texts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Radar rules (Radard in level 1, Radar2 in level 2): gates, maxDist, heading, counts.</summary>
public class RadarTests
{
	/// <summary>
	/// Texture names match exactly, so "blip" and "blip3" are counted apart; the list is empty when
	/// nothing of that name was drawn.
	/// </summary>
	static List<Rect> Blips(string texture)
	{
		var rects = new List<Rect>();
		foreach (var control in Engine.Gui)
			if (control.kind == "DrawTexture" && control.text == texture) rects.Add(control.rect);
		return rects;
	}

	/// <summary>Puts the object at an offset from the F14, then runs one frame.</summary>
	static void Place(string name, float x, float y, float z)
	{
		// The offset is added to the F14's current position, so the distance tested depends only
		// on x, y and z.
		Play.Find(name).transform.position = GameObject.FindWithTag("Player").transform.position + new Vector3(x, y, z);
		Engine.Frame();
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void GroupIsDrawnOnlyWhileItsReferenceIsInsideItsGate(int level)
	{
		Play.Level(level);
		// A drone 140 ahead is drawn and one 160 ahead is not, so the gate edge lies between them.
		Place("Drone", 0, 0, 140);
		Assert.Single(Blips("blip"));
		Place("Drone", 0, 0, 160);
		Assert.Empty(Blips("blip"));

		// A second drone inside the gate opens it for the group, and keeps it counted once the
		// first is gone.
		new GameObject("Drone2") { tag = "Drone" };
		Place("Drone2", 0, 0, 100);
		Assert.Equal(2, Blips("blip").Count);
		string planes = Play.Gui("Fighter Planes");
		UnityEngine.Object.Destroy(Play.Find("Drone"));
		Engine.Wait(0.1f);
		// The planes text must not change after the first drone is destroyed, though its blip
		// goes.
		Assert.Equal(planes, Play.Gui("Fighter Planes"));
		Assert.Single(Blips("blip"));
	}

	[Theory]
	[InlineData(1, "building1")]
	[InlineData(2, "building3")]
	public void NothingBeyondMaxDistIsDrawn(int level, string building)
	{
		Play.Level(level);
		// A building 390 ahead is drawn and one 410 ahead is not, putting maxDist between them.
		Place(building, 0, 0, 390);
		Assert.Single(Blips("blip3"));
		Place(building, 0, 0, 410);
		Assert.Empty(Blips("blip3"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void BlipTurnsWithTheF14Heading(int level)
	{
		Play.Level(level);
		Place("Drone", 100, 0, 0);
		Rect east = Assert.Single(Blips("blip"));
		// With no turn, a drone 100 along +x is expected 30 right of 125, 125 at the same height.
		Assert.Equal(125 + 30, east.x, 0.5f);
		Assert.Equal(125, east.y, 0.5f);

		Engine.Press("Left");
		// Left is held for 52 / 1.734 / 60 ≈ 0.5 s, the time the yaw rate from the flight test
		// needs for 52 degrees.
		Engine.Wait(52 / 1.734f / 60);
		Engine.Release("Left");
		Engine.Frame();
		Place("Drone", 100, 0, 0);
		Rect turned = Assert.Single(Blips("blip"));
		// The blip turns by that heading: x ≈ 125 + 30 × 0.616 ≈ 143.5 and y ≈ 125 + 30 × 0.788 ≈
		// 148.6, each within 1.
		Assert.Equal(125 + 30 * MathF.Cos(52 * MathF.PI / 180), turned.x, 1f);
		Assert.Equal(125 + 30 * MathF.Sin(52 * MathF.PI / 180), turned.y, 1f);
	}

	[Theory]
	[InlineData(1, 11)]
	[InlineData(2, 5)]
	public void GroundCountDropsWhenAReferenceDies(int level, int ground)
	{
		Play.Level(level);
		Assert.Equal("Ground Targets  " + ground, Play.Gui("Ground Targets"));
		Play.Move("F14", 0, 100, 250);
		Play.Tap("Fire2");
		Assert.True(Play.Until(() => GameObject.FindWithTag("tank85") == null || GameObject.FindWithTag("t34") == null, 5));
		// One frame after the target goes lets the GUI be redrawn with the lower count.
		Engine.Frame();
		Assert.Equal("Ground Targets  " + (ground - 1), Play.Gui("Ground Targets"));
	}
}
