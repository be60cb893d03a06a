// Stand-in for the Unity engine: time, input, immediate-mode GUI, screen, application, random
// numbers and the console.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; } = Engine.FrameTime;
	}

	public static class Input
	{
		public static int touchCount => 0;
		public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out float v) ? v : 0;
	}

	public static class Screen
	{
		public static int width => 1024;
		public static int height => 768;
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) => Engine.gui.Add(("Label", position, text));
		public static void DrawTexture(Rect position, Texture image) => Engine.gui.Add(("DrawTexture", position, image?.name));

		public static bool Button(Rect position, string text)
		{
			Engine.gui.Add(("Button", position, text));
			if (Engine.click is (float x, float y) && position.Contains(x, y))
			{
				Engine.click = null;
				return true;
			}
			return false;
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Engine.levelToLoad = index;
		public static void Quit() => Engine.QuitRequested = true;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		/// <summary>Seeds the generator; for tests only.</summary>
		public static void InitState(int seed) => random = new System.Random(seed);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
