// The start. It does the host's part that Unity would do: builds the scenes from the game's
// scripts (Scenes.cs), runs frames on the engine stand-in and takes typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Player
{
	public const string Help = "commands: click X Y, press X Y, move X Y, release X Y, key escape, wait SECONDS, show, prefs, quit (X Y in the 320x480 layout, from the top left)";

	/// <summary>Starts the game on scene "MainMenu"; prefs are kept in prefsFile, or in memory when it is null.</summary>
	public Player(string prefsFile)
	{
		Engine.Reset();
		PlayerPrefs.Load(prefsFile);
		Engine.SceneBuilder = Scenes.Build;
		Scenes.Build("MainMenu");
	}

	public static void Main(string[] args)
	{
		Player player = new Player(args.Length == 2 && args[0] == "--prefs" ? args[1] : "playerprefs.txt");
		Console.WriteLine("Scene MainMenu; " + Help);
		for (string line = Console.ReadLine(); line != null && line.Trim() != "quit"; line = Console.ReadLine())
		{
			foreach (string output in player.Run(line))
			{
				Console.WriteLine(output);
			}
		}
	}

	/// <summary>Runs one command and returns what its frames logged, then what it shows.</summary>
	public List<string> Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : float.NaN).ToArray();
		string verb = words.Length == 0 ? string.Empty : words[0];
		bool point = numbers.Length == 2 && !numbers.Contains(float.NaN);
		List<string> shown = new List<string>();
		if (point && verb == "click")
		{
			Engine.Press(At(numbers));
			Engine.Release(At(numbers));
		}
		else if (point && verb == "press")
		{
			Engine.Press(At(numbers));
		}
		else if (point && verb == "move")
		{
			Engine.Move(At(numbers));
		}
		else if (point && verb == "release")
		{
			Engine.Release(At(numbers));
		}
		else if (command.Trim() == "key escape")
		{
			Engine.KeyDown(KeyCode.Escape);
		}
		else if (verb == "wait" && numbers.Length == 1 && numbers[0] >= 0)
		{
			for (int frame = 0; frame < Math.Max(1, (int)Math.Round(numbers[0] / Engine.TimeStep)); frame++)
			{
				Engine.Frame();
			}
		}
		else if (verb == "show" && words.Length == 1)
		{
			Engine.Frame();
			shown = Show();
		}
		else if (verb == "prefs" && words.Length == 1)
		{
			Engine.Frame();
			shown = PlayerPrefs.Lines.ToList();
		}
		else
		{
			return new List<string> { Help };
		}
		PlayerPrefs.Save();
		List<string> output = Engine.Log.Concat(shown).ToList();
		Engine.Log.Clear();
		return output;
	}

	/// <summary>A point of the 320x480 layout (from the top left) in screen pixels (from the bottom left).</summary>
	static Vector3 At(float[] layout)
	{
		return new Vector3(layout[0] * Screen.width / 320f, Screen.height - layout[1] * Screen.height / 480f, 0f);
	}

	static List<string> Show()
	{
		List<string> lines = new List<string> { "GUI draws:" };
		lines.AddRange(Engine.Draws.Select(draw => "  " + draw.what + " " + draw.rect + " alpha " + draw.alpha.ToString(CultureInfo.InvariantCulture)));
		lines.Add("Objects:");
		foreach (GameObject go in Engine.Scene.Where(go => go.activeInHierarchy))
		{
			GUITexture image = go.GetComponent<GUITexture>();
			GUIText text = go.GetComponent<GUIText>();
			Renderer renderer = go.GetComponent<Renderer>();
			if (image && image.enabled)
			{
				Rect inset = image.pixelInset;
				lines.Add("  " + go.name + " " + new Rect(inset.x, Screen.height - inset.y - inset.height, inset.width, inset.height) + " " + (image.texture ? image.texture.name : "(none)"));
			}
			if (text && text.enabled)
			{
				lines.Add("  text " + go.name + ": " + text.text);
			}
			if (renderer)
			{
				lines.Add("  renderer " + go.name + " colour " + renderer.material.color);
			}
		}
		return lines;
	}
}
