// The start: does the engine's part for the game. It registers the three scenes, loads scene 0 and
// turns typed lines into the player's clicks, presses, keys, touches and waiting, one line at a time:
//   click NAME | press NAME | release NAME | dragout NAME | dragover NAME   (a button on screen)
//   key NAME (Escape, space) | axis NAME VALUE (Horizontal, Vertical) | touch X Y PHASE [FINGER]
//   wait SECONDS | look
// An optional first argument seeds Random, so that a run repeats.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		if (args.Length > 0) UnityEngine.Random.seed = int.Parse(args[0]);
		Start();
		for (string line; !Engine.Quitting && (line = Console.ReadLine()) != null;) Command(line);
	}

	public static void Start() {
		Scenes.Register();
		Engine.Load(0);
		Engine.Frame();
	}

	/// <summary>Gives one line of input; every line but wait, axis and look takes one frame.</summary>
	public static void Command(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
			case "click": Engine.Frame(() => Press(w[1], "OnClick")); return;
			case "press": Engine.Frame(() => Press(w[1], "OnPress", true)); return;
			case "release": Engine.Frame(() => Press(w[1], "OnPress", false)); return;
			case "dragout": Engine.Frame(() => Press(w[1], "OnDragOut")); return;
			case "dragover": Engine.Frame(() => Press(w[1], "OnDragOver")); return;
			case "key": Engine.Key(w[1]); break;
			case "axis": Engine.Axis(w[1], Number(w[2])); return;
			case "touch":
				Engine.Touch(new Touch { position = new Vector2(Number(w[1]), Number(w[2])), phase = Enum.Parse<TouchPhase>(w[3], true), fingerId = w.Length > 4 ? int.Parse(w[4]) : 0 });
				break;
			case "wait": Engine.Run(Number(w[1])); return;
			case "look": Look(); return;
			default: Engine.Out.WriteLine("unknown: " + line); return;
		}
		Engine.Frame();
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static void Press(string name, string message, object value = null) {
		GameObject button = GameObject.Find(name);
		if (button == null) Engine.Out.WriteLine(name + " is not on screen");
		else if (value == null) button.SendMessage(message);
		else button.SendMessage(message, value);
	}

	/// <summary>What the screen shows: each active object on its own, and each text.</summary>
	static void Look() {
		foreach (GameObject g in Engine.Shown()) {
			TextMesh text = g.GetComponent<TextMesh>();
			if (g.transform.parent != null && text == null) continue;
			Engine.Out.WriteLine(g.name + " " + g.transform.position + (text != null ? " \"" + text.text + "\"" : ""));
		}
	}
}
