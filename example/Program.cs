// The start: registers the levels, loads the main menu and reads commands from standard input
// (wait, click, press, release, leave, axis, show) until the input ends or the game quits.
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Levels.Register();
Engine.LevelLoaded += level => Console.WriteLine($"level {level}");
Engine.LoadLevel(0);
Engine.Frame();
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	switch (word.Length == 0 ? "" : word[0])
	{
		case "": break;
		case "wait": Engine.Wait(float.Parse(word[1])); break;
		case "click": Engine.Click(float.Parse(word[1]), float.Parse(word[2])); break;
		case "press": Engine.Press(word[1]); break;
		case "release": Engine.Release(word[1]); break;
		case "leave": Engine.Leave(word[1]); break;
		case "axis": Engine.SetAxis(word[1], float.Parse(word[2])); break;
		case "show": Show(); break;
		default: Console.WriteLine($"unknown command: {line}"); break;
	}
}

static void Show()
{
	foreach (GameObject go in Engine.Objects)
	{
		Vector3 p = go.transform.position, e = go.transform.eulerAngles;
		Console.WriteLine($"{go.name} {go.tag} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}) ({e.x:0.##}, {e.y:0.##}, {e.z:0.##})");
	}
	foreach (var (kind, r, text) in Engine.Gui)
		Console.WriteLine($"{kind} ({r.x:0.##}, {r.y:0.##}, {r.width:0.##}, {r.height:0.##}) {text?.Replace("\n", "\\n")}");
}
