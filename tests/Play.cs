using UnityEngine;

/// <summary>Starts a level of the example as the game's start does, with no input held.</summary>
static class Play
{
	static Play() => Levels.Register();

	public static void Level(int index)
	{
		Engine.QuitRequested = false;
		Engine.SetAxis("Horizontal", 0);
		Engine.SetAxis("Vertical", 0);
		Engine.LoadLevel(index);
	}
}
