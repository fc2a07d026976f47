// The host: it plays the part of the scenes and the player's input. It registers the scenes, loads the
// menu, then reads commands from standard input, one a line, and prints the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Drives the engine for one player: Start must run before Command or Screen, because both read the
/// objects and scenes that Engine.Start fills.
/// </summary>
public static class Host {

	/// <summary>The suggestion field's end-edit event, set by the Vorschlag scene.</summary>
	public static Action<string> endEdit;

	/// <summary>
	/// The tuple order is the build order, so Menu, at index 0, is the scene Engine.Start loads,
	/// and Application.LoadLevel finds the others by name. Engine.Start also clears objects, stored
	/// values, quit and the held key, so each call begins a fresh run.
	/// </summary>
	public static void Start () =>
		Engine.Start(("Menu", Scenes.Menu), ("Words", Scenes.Words), ("Teams", Scenes.Teams), ("Vorschlag", Scenes.Vorschlag));

	public static void Command (string line) {
		// Splitting at the first space only keeps the rest whole, so "type two words" passes "two
		// words" as the argument.
		string[] parts = line.Trim().Split(' ', 2);
		string argument = parts.Length > 1 ? parts[1] : "";
		switch (parts[0]) {
		case "click":
			// The name must match exactly and the object must be on screen; when names repeat, the
			// first such object in creation order is clicked. The frame after the click runs Start
			// for any components the click added.
			GameObject target = Engine.objects.FirstOrDefault(o => o.name == argument && OnScreen(o));
			if (target == null) {
				Console.WriteLine(argument + " is not on screen");
				return;
			}
			Engine.Click(target);
			Engine.Frame();
			break;
		case "key":
			// A failed parse leaves the key at None. Otherwise the key is held for exactly one
			// frame, so Input.GetKey is true during a single Update pass.
			if (!Enum.TryParse(argument, out Engine.heldKey)) {
				Console.WriteLine("No key " + argument);
				return;
			}
			Engine.Frame();
			Engine.heldKey = KeyCode.None;
			break;
		case "wait":
			// Seconds become whole frames, e.g. 1.5 / 0.02 = 75, and the invariant culture reads
			// "1.5" the same under every locale. Quitting ends the wait early.
			int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Engine.FrameTime);
			for (int i = 0; i < frames && !Engine.quit; i++)
				Engine.Frame();
			break;
		case "type":
			if (Engine.SceneName == "Vorschlag")
				endEdit(argument);
			else
				Console.WriteLine("No field on screen");
			break;
		default:
			Console.WriteLine("Commands: click NAME, key NAME, wait SECONDS, type TEXT");
			break;
		}
	}

	static bool OnScreen (GameObject o) {
		Vector3 p = o.transform.position;
		return p.x >= 0 && p.x <= 1 && p.y >= 0 && p.y <= 1;
	}

	public static string Screen () {
		var shown = new List<(float y, float x, string line)>();
		foreach (GameObject o in Engine.objects.Where(OnScreen)) {
			Vector3 p = o.transform.position;
			if (o.GetComponent<GUIText>() is GUIText text && text.text != string.Empty)
				shown.Add((p.y, p.x, text.text));
			if (o.GetComponent<GUITexture>() != null)
				shown.Add((p.y, p.x, "[" + o.name + "]"));
			if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite)
				shown.Add((p.y, p.x, "[" + o.name + " " + sprite.color + "]"));
		}
		var screen = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "-- {0} at {1:0.00} s\n", Engine.SceneName, Time.timeSinceLevelLoad));
		foreach (var item in shown.OrderByDescending(s => s.y).ThenBy(s => s.x))
			screen.Append(item.line).Append('\n');
		foreach (GameObject o in Engine.objects.Where(o => o.GetComponent<AudioSource>()?.isPlaying == true))
			screen.Append("♪ ").Append(o.name).Append('\n');
		return screen.ToString();
	}

	public static void Main () {
		Console.OutputEncoding = Encoding.UTF8;
		Start();
		Console.Write(Screen());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			if (line.Trim() == string.Empty)
				continue;
			Command(line);
			if (!Engine.quit)
				Console.Write(Screen());
		}
	}
}
