// For the tests: a fresh start of the program, with its own saved prefs, the game's statics as a new
// process has them, a seeded Random, and what it prints.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play : IDisposable {
	public readonly StringWriter Out = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	/// <summary>Saved prefs as "KEY VALUE" lines, e.g. "TUT 23".</summary>
	public Play(string saved = "", int seed = 1) {
		File.WriteAllText(prefs, saved.Replace(", ", "\n"));
		PlayerPrefs.path = prefs;
		UnityEngine.Random.seed = seed;
		Engine.Out = Out;
		Engine.Axis("Horizontal", 0);
		Engine.Axis("Vertical", 0);
		Time.timeScale = 1;
		JoyMove.NBRange = JoyMove.DBRange = JoyMove.BNum = 1;
		JoyMove.fireproof = false;
		JoyMove.speed = 9;
		JoyMove.speedCount = JoyMove.walkthroughB = JoyMove.walkthroughBk = 0;
		JoyMove.alive = true;
		JoyMove.PlayerHealth = 5;
		LevelControl.level = 1;
		DropBombs.remote = false;
		DropBombs.totalbombs = 0;
		Program.Start();
		Engine.Errors.Clear();
	}

	public void Do(params string[] lines) {
		foreach (string line in lines) Program.Command(line);
	}

	/// <summary>Puts PowerUps[index] of the level where the player stands, and lets it be taken.</summary>
	public void Give(int index) {
		Object.Instantiate(Control.PowerUps[index], At("Player"), Quaternion.identity);
		Do("wait 0.1");
	}

	/// <summary>Puts an object at a cell of the map; cell (0, 0) is the spawn point.</summary>
	public static GameObject Put(GameObject g, int column, int row) {
		g.transform.position = Scenes.Cell(column, row);
		return g;
	}

	public static GameObject Make(GameObject prefab, int column, int row) => (GameObject)Object.Instantiate(prefab, Scenes.Cell(column, row), Quaternion.identity);

	/// <summary>Level 1 of the seed with its enemies tagged (3 s in), the player at a cell.</summary>
	public static Play Level(int column = 0, int row = 0, string saved = "TUT 23") {
		Play p = new Play(saved);
		p.Do("click Start", "wait 3.2");
		Put(Player, column, row);
		return p;
	}

	/// <summary>Takes the enemies, shown bricks, power-ups and door out of the level.</summary>
	public void Empty() {
		foreach (GameObject g in Engine.Shown())
			if (g.tag == "enemy" || g.tag == "bricks" || g.tag == "powerup" || g.name == "Door(Clone)") Object.Destroy(g);
		Do("wait 0.05");
	}

	public static GameObject Player => GameObject.Find("Player");

	public static LevelControl Control => GameObject.Find("LevelControl").GetComponent<LevelControl>();

	public static GameObject[] All(string name) => Engine.Shown().Where(g => g.name == name).ToArray();

	public static Vector3 At(string name) => GameObject.Find(name).transform.position;

	public void Dispose() {
		Engine.Out = Console.Out;
		File.Delete(prefs);
		Assert.Empty(Engine.Errors);
	}
}
