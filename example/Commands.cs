// The host's part that the player's hands and the device would do: typed commands become taps, touches, tilts,
// dialog answers and keyboard input; after each one, what the game drew and printed is reported.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Commands
{
	static bool registered;

	/// <summary>Loads build index 0, or the scene named (by name or index), and reports.</summary>
	public static string Start(string scene)
	{
		if (!registered) Scenes.Register();
		registered = true;
		Host.Load(int.TryParse(scene, out int index) ? index : scene ?? (object)0);
		return Report();
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command line and reports.</summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "frames":
				for (int i = int.Parse(args[0]); i > 0; i--) Host.Frame();
				break;
			case "click":
				Host.Click(Number(args[0]), Number(args[1]));
				Host.Frame();
				break;
			case "touch":
				Host.Touch(Number(args[0]), Number(args[1]));
				Host.Frame();
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(args[0]), Number(args[1]), Number(args[2]));
				break;
			case "answer":
				EtceteraAndroid.answer(rest);
				Host.Frame();
				break;
			case "type":
				if (iPhoneKeyboard.open != null) iPhoneKeyboard.open.Type(rest);
				Host.Frame();
				break;
			case "load":
				Application.LoadLevel(rest);
				Host.Frame();
				break;
			case "show":
				GameObject go = GameObject.Find(rest);
				Host.Print(go ? rest + " at " + go.transform.position : rest + " is not in the scene");
				break;
			case "":
				break;
			default:
				Host.Print("unknown command: " + words[0]);
				break;
		}
		return Report();
	}

	static string Report()
	{
		StringBuilder text = new StringBuilder("scene " + Host.SceneName + "\n");
		foreach (string label in Host.Labels) text.Append("label " + label.TrimEnd('\n').Replace("\n", "\n      ") + "\n");
		foreach (string line in Host.Output) text.Append(line + "\n");
		Host.Output.Clear();
		return text.ToString();
	}
}
