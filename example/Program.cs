// The start: does the engine's part for the game's scripts. It registers the three scenes, loads
// scene 0 and plays the commands read from standard input, one a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Application.LoadLevel(0);
string line;
while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	switch (words[0])
	{
		case "wait":
			PlayerLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			break;
		case "hold":
			Input.Hold(Enum.Parse<KeyCode>(words[1]));
			break;
		case "release":
			Input.Release(Enum.Parse<KeyCode>(words[1]));
			break;
		case "tap":
			Input.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
			break;
		case "send":
			GameObject target = GameObject.Find(words[1].Replace('_', ' '));
			if (target) target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
			else Console.WriteLine("No active object named " + words[1]);
			break;
		case "show":
			foreach (Behaviour widget in UnityEngine.Object.FindObjectsOfType<Behaviour>())
			{
				if (widget is Text text && text.enabled) Console.WriteLine("[" + text.gameObject.name + "] " + text.text);
				if (widget is Image image && image.enabled) Console.WriteLine("[" + image.gameObject.name + "] image " + image.sprite?.name);
			}
			break;
		default:
			if (Enum.TryParse(words[0], out KeyCode key)) Input.Press(key);
			else Console.WriteLine("Unknown command: " + line);
			break;
	}
}
