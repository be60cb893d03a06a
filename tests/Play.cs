using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the example's levels as the game's start does and drives them as a user does.</summary>
static class Play
{
	static Play() => Levels.Register();

	public static void Level(int index)
	{
		Engine.QuitRequested = false;
		Engine.SetAxis("Horizontal", 0);
		Engine.SetAxis("Vertical", 0);
		Engine.LoadLevel(index);
		Engine.Frame();
	}

	public static GameObject Find(string name)
	{
		foreach (GameObject go in Engine.Objects)
			if (go.name == name) return go;
		return null;
	}

	public static void Move(string name, float x, float y, float z) => Find(name).transform.position = new Vector3(x, y, z);

	/// <summary>Presses a button for one frame, then releases it.</summary>
	public static void Tap(string button)
	{
		Engine.Press(button);
		Engine.Frame();
		Engine.Release(button);
		Engine.Frame();
	}

	/// <summary>The text of the GUI control drawn in the last frame that starts with prefix.</summary>
	public static string Gui(string prefix)
	{
		foreach (var control in Engine.Gui)
			if (control.text != null && control.text.StartsWith(prefix)) return control.text;
		return null;
	}

	/// <summary>Runs frames until the condition holds or the seconds have passed.</summary>
	public static bool Until(Func<bool> condition, float seconds)
	{
		for (int frames = (int)(seconds * 60); frames > 0; frames--)
		{
			Engine.Frame();
			if (condition()) return true;
		}
		return false;
	}

	/// <summary>What is written to the console while the action runs.</summary>
	public static string Log(Action action)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}
}
