// The game's three scenes and its prefabs, built in code as the engine's scene files would hold
// them: the real scripts of src/ with the objects, tags, layers and inspector values they look up.
// Art is a blank placeholder: a Renderer with no texture, a GUITexture with an empty Texture.
using System;
using UnityEngine;

/// <summary>
/// Scenes are built while Engine.LoadNow has its building flag set, so no script is awakened until
/// a build returns. Objects passed to Prefab leave the scene list and come back only as copies.
/// </summary>
public static class Scenes {
	// The map's cells are 5 units wide; cell (0, 0) is the player's spawn point.
	const float X0 = -132.9983f, Z0 = 49.63815f, CellSize = 5;
	/// <summary>
	/// With 19 columns and 11 rows, the Blocks on odd column and odd row come to 9 × 5 = 45.
	/// </summary>
	const int Columns = 19, Rows = 11;
	// Layers: bricks, enemy2 (which passes bricks, bombs and enemies), enemies, bombs; the player
	// walks on 14 through bombs, 15 through bricks, 16 through both.
	public const int BrickLayer = 8, Enemy2Layer = 9, EnemyLayer = 11, BombLayer = 12;
	/// <summary>
	/// Program.Start calls Register each time it runs, and AddScene appends. Without this guard, a
	/// second call would add the three scenes again and repeat the IgnoreLayerCollision calls.
	/// </summary>
	static bool registered;

	public static void Register() {
		if (registered) return;
		registered = true;
		// Layers 14 to 16 are the player's and need no objects here. Only the collision pairs are
		// set.
		Physics.IgnoreLayerCollision(14, BombLayer);
		Physics.IgnoreLayerCollision(15, BrickLayer);
		Physics.IgnoreLayerCollision(16, BombLayer);
		Physics.IgnoreLayerCollision(16, BrickLayer);
		// Enemy2Layer ignores all four named layers, its own included, so two enemy2 never block
		// each other.
		foreach (int layer in new[] { BrickLayer, Enemy2Layer, EnemyLayer, BombLayer })
			Physics.IgnoreLayerCollision(Enemy2Layer, layer);
		// The order fixes the indices: Title is 0, which Program loads first, Level is 1 and
		// Tutorial Level is 2. LoadNow accepts either the index or the exact name.
		Engine.AddScene("Title", Title);
		Engine.AddScene("Level", Level);
		Engine.AddScene("Tutorial Level", Tutorial);
	}

	/// <summary>
	/// Column goes along +x and row along -z. For example, Cell(2, 3) = (-132.9983 + 10, 0,
	/// 49.63815 - 15) = (-122.9983, 0, 34.63815).
	/// </summary>
	public static Vector3 Cell(int column, int row) => new Vector3(X0 + CellSize * column, 0, Z0 - CellSize * row);

	/// <summary>
	/// The name given here is what GameObject.Find matches and what Look prints. That is why a
	/// command such as "click BombButton" reaches this object.
	/// </summary>
	static GameObject Make(string name, Vector3 position, GameObject parent = null, string tag = "Untagged", int layer = 0) {
		GameObject g = new GameObject(name) { tag = tag, layer = layer };
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = position;
		return g;
	}

	/// <summary>
	/// Every box is 5 units tall whatever the caller wants; x and z give only the footprint. Box(g,
	/// CellSize, CellSize) fills exactly one map cell.
	/// </summary>
	static T Box<T>(GameObject g, float x, float z, bool trigger = false) where T : Collider, new() {
		T box = g.AddComponent<T>();
		box.size = new Vector3(x, 5, z);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// It returns its argument so a builder can end with return Prefab(g). Afterwards g and its
	/// children are flagged prefab and are out of the scene list, so Look skips them and their
	/// TextMesh changes are not printed.
	/// </summary>
	static GameObject Prefab(GameObject g) {
		Engine.Prefab(g);
		return g;
	}

	/// <summary>
	/// A TextMesh prints its text changes only while its object is live in the loaded scene. Text
	/// set during the build therefore stays silent.
	/// </summary>
	static TextMesh Text(string name, GameObject parent = null) => Make(name, Vector3.zero, parent).AddComponent<TextMesh>();

	/// <summary>
	/// A hidden object stays in the scene list but is inactive, so the Wake after the build skips
	/// its scripts. They get Awake only when something activates the object.
	/// </summary>
	static GameObject Hidden(GameObject g) {
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// The title buttons get no GUITexture, so touches never hit them. They are reached by name
	/// through the click and press commands.
	/// </summary>
	static void Title() {
		Make("Start", Vector3.zero).AddComponent<StartButton>();
		GameObject go = Make("Continue", Vector3.zero);
		go.AddComponent<@continue>().cunt = go;
		Make("Tutorial", Vector3.zero).AddComponent<tut>();
		Make("MoreGames", Vector3.zero).AddComponent<moregames>();
		Make("RateMe", Vector3.zero).AddComponent<rateme>();
		Make("Escape", Vector3.zero).AddComponent<escape>();
	}

	/// <summary>
	/// Effect prefabs carry a ParticleAnimator, whose default autodestruct removes each copy one
	/// second after its Start.
	/// </summary>
	static GameObject Effect(string name) {
		GameObject g = Make(name, Vector3.zero);
		g.AddComponent<ParticleAnimator>();
		return Prefab(g);
	}

	/// <summary>An enemy: its controller, the four probes its turns cast from, and its model.</summary>
	static GameObject Enemy<T>(string name, int layer = EnemyLayer) where T : MonoBehaviour, new() {
		// T must expose members named tr, tl, rt, rl, character, direc and direc2. They are
		// assigned through dynamic, so a missing one throws while the scene is being built.
		GameObject g = Make(name, Vector3.zero, null, "enemy", layer);
		Box<CharacterController>(g, 2.4f, 2.4f);
		g.AddComponent<Animation>();
		dynamic e = g.AddComponent<T>();
		// The probes sit 1.25 units out on +x, -x, +z and -z, just beyond the 1.2 half-width of
		// the 2.4-unit body.
		e.tr = Make("tr", new Vector3(1.25f, 0, 0), g).transform;
		e.tl = Make("tl", new Vector3(-1.25f, 0, 0), g).transform;
		e.rt = Make("rt", new Vector3(0, 0, 1.25f), g).transform;
		e.rl = Make("rl", new Vector3(0, 0, -1.25f), g).transform;
		GameObject model = Make("character", Vector3.zero, g);
		model.AddComponent<Renderer>();
		e.character = model.transform;
		// Each enemy starts with direc along +z and direc2 along +x.
		e.direc = new Vector3(0, 0, 1);
		e.direc2 = new Vector3(1, 0, 0);
		return Prefab(g);
	}

	/// <summary>A bomb with the two children that look along +x and +z for Blocks.</summary>
	static GameObject Bomb(string name, out dynamic blast, Func<GameObject, MonoBehaviour> script) {
		// The bomb's box is solid, not a trigger. The player passes through bombs only on layer 14
		// or 16, which ignore BombLayer.
		GameObject g = Make(name, Vector3.zero, null, "bomb", BombLayer);
		Box<Collider>(g, 4, 4);
		// The blast script is added before the bomb1 and bomb2 children and is handed back through
		// blast, so the caller can fill its fields.
		blast = script(g);
		Make("bomb1", Vector3.zero, g).AddComponent<bomb1>();
		Make("bomb2", Vector3.zero, g).AddComponent<bomb2>();
		return Prefab(g);
	}

	/// <summary>
	/// The trigger box is length along x and width along z. The set action runs on the prefab's
	/// script before Prefab, so every copy starts with those values.
	/// </summary>
	static GameObject Blast<T>(string name, float length, Action<T> set = null, float width = 3) where T : MonoBehaviour, new() {
		GameObject g = Make(name, Vector3.zero);
		Box<Collider>(g, length, width, true);
		T script = g.AddComponent<T>();
		set?.Invoke(script);
		return Prefab(g);
	}

	/// <summary>The bomb button's timed and remote bombs, each with its blasts for ranges 1 to 3.</summary>
	static GameObject PlayerBombs(DropBombs drop, Action<dynamic> kills) {
		// Both bombs are built the same way and differ only in their script. TimedBlast1 derives
		// from Blast1, so the loop below treats both as Blast1.
		drop.prefab = Bomb("Bomb", out dynamic timed, g => g.AddComponent<TimedBlast1>());
		drop.prefab2 = Bomb("RemoteBomb", out dynamic remote, g => g.AddComponent<Blast1>());
		drop.bombs = new GameObject[4];
		foreach (Blast1 b in new[] { timed, remote })
			for (int r = 1; r <= 3; r++) {
				// Fields are found by name, so Blast1 must declare public Hexplosion1 to 3,
				// Vexplosion1 to 3, blastH1 to 3 and blastV1 to 3. GetField gives null for a
				// missing one, and SetValue then throws.
				Type t = typeof(Blast1);
				t.GetField("Hexplosion" + r).SetValue(b, Effect("FireH" + r).transform);
				t.GetField("Vexplosion" + r).SetValue(b, Effect("FireV" + r).transform);
				// Range r gives a blast 10·r + 4 long: 14, 24 and 34. That is the bomb's cell plus
				// r cells each way (5·(2r + 1)), less one unit. Each bomb gets its own 12 effect
				// and blast prefabs.
				t.GetField("blastH" + r).SetValue(b, Blast<explosionforce1>("BlastH" + r, 10 * r + 4, x => kills(x)).transform);
				t.GetField("blastV" + r).SetValue(b, Blast<explosionforce1>("BlastV" + r, 10 * r + 4, x => kills(x)).transform);
			}
		// The timed bomb is returned. In Level it also becomes drop_bomb's prefab, so the space
		// key and the bomb button drop the same prefab.
		return drop.prefab;
	}

	/// <summary>
	/// Pickups are 3 × 3 triggers tagged powerup on layer 0.
	/// </summary>
	static GameObject Pickup<T>(string name) where T : MonoBehaviour, new() {
		GameObject g = Make(name, Vector3.zero, null, "powerup");
		Box<Collider>(g, 3, 3, true);
		g.AddComponent<T>();
		return Prefab(g);
	}

	/// <summary>
	/// The solid 3 × 3 body moves by SimpleMove. The 4 × 4 trigger child reaches half a unit
	/// further on each side, so it overlaps what the body is stopped against.
	/// </summary>
	static GameObject Player() {
		GameObject player = Make("Player", Cell(0, 0), null, "Player");
		Box<CharacterController>(player, 3, 3);
		player.AddComponent<Animation>();
		GameObject touch = Make("PlayerTrigger", Cell(0, 0), player);
		Box<Collider>(touch, 4, 4, true);
		touch.AddComponent<die>();
		touch.AddComponent<AudioSource>();
		return player;
	}

	/// <summary>
	/// Only right also answers touches: touching down and holding send OnDragOver, and either
	/// release sends OnDragOut. forward, backward and left get no touch area.
	/// </summary>
	static void Arrows(GameObject player) {
		Make("forward", Vector3.zero).AddComponent<forward>().character = player;
		Make("backward", Vector3.zero).AddComponent<backward>().character = player;
		GameObject right = Make("right", Vector3.zero);
		right.AddComponent<right>().character = player;
		Touchable(right, 100, "OnDragOver", "OnDragOver", "OnDragOut", "OnDragOut");
		GameObject left = Make("left", Vector3.zero);
		left.transform.rotation = Quaternion.Euler(0, 180, 0);
		left.AddComponent<left>().character = player;
	}

	/// <summary>A 64-pixel square on the screen at x that sends the named messages on touch down,
	/// hold, release inside and release outside.</summary>
	static void Touchable(GameObject button, float x, string down, string hold, string inside, string outside) {
		// The square covers pixels x to x + 64 and 0 to 64. A touch at (130, 20) hits right's
		// square (100 to 164), not Pause's (0 to 64).
		button.AddComponent<GUITexture>().pixelInset = new Rect(x, 0, 64, 64);
		button.guiTexture.texture = new Texture { name = button.name };
		ControllerGUIButton touch = button.AddComponent<ControllerGUIButton>();
		touch.functionTouchDown = down;
		touch.functionTouchedDownAndContinue = hold;
		touch.functionTouchUpInside = inside;
		touch.functionTouchUpOutside = outside;
	}

	/// <summary>
	/// Level and Tutorial each build one Notice, whose notify script writes to the TextMesh on its
	/// own object.
	/// </summary>
	static void Notice() {
		GameObject notice = Make("Notice", Vector3.zero);
		notice.AddComponent<notify>().ntext = notice.AddComponent<TextMesh>();
	}

	/// <summary>
	/// A wall is a plain solid box on layer 0, so nothing passes it.
	/// </summary>
	static void Wall(float x, float z, float sizeX, float sizeZ) => Box<Collider>(Make("walls", new Vector3(x, 0, z)), sizeX, sizeZ);

	static void Level() {
		// Prefabs: effects, enemies, blasts, bombs, power-ups and the door.
		GameObject death = Effect("EnemyDeath");
		// Prefabs come first because the closures and scene scripts below hold references to them.
		Texture tracker = new Texture { name = "tracker" };
		GameObject enemyBlastH = Blast<explosioneffectEnemy>("EnemyBlastH", 14), enemyBlastV = Blast<explosioneffectEnemy>("EnemyBlastV", 14);
		GameObject enemyBomb = Bomb("EnemyBomb", out dynamic eb, g => g.AddComponent<EnemyBlast>());
		eb.Hexplosion1 = Effect("EnemyFireH").transform;
		eb.Vexplosion1 = Effect("EnemyFireV").transform;
		eb.blastH1 = enemyBlastH.transform;
		eb.blastV1 = enemyBlastV.transform;
		GameObject e1 = Enemy<enemy1>("Enemy1"), e11 = Enemy<enemy11>("Enemy11"), e2 = Enemy<enemy2>("Enemy2", Enemy2Layer);
		GameObject e3 = Enemy<enemy34>("Enemy3"), e4 = Enemy<enemy34>("Enemy4"), e5 = Enemy<Enemy5>("Enemy5");
		e5.GetComponent<Enemy5>().Bomb = enemyBomb;
		GameObject e6 = Enemy<enemy6>("Enemy6"), e7 = Enemy<enemy7>("Enemy7"), e8 = Enemy<enemy8>("Enemy8");
		// A blast's enemy1 to enemy5 get the prefabs e1, e11, e2, e3 and e4, in that order.
		// LevelControl's own enemy fields are filled separately further down.
		Action<dynamic> kills = x => {
			x.effect = death;
			x.trackerTexture = tracker;
			x.enemy1 = e1;
			x.enemy2 = e11;
			x.enemy3 = e2;
			x.enemy4 = e3;
			x.enemy5 = e4;
		};
		GameObject dynamite = Make("Dynamite", Vector3.zero);
		dinamiteBlast db = dynamite.AddComponent<dinamiteBlast>();
		db.effect = Effect("DynamiteFire").transform;
		// The two dynamite blasts are squares of 14 and 24 units; after kills runs, radius and
		// power are set on top.
		db.coll = Blast<explosionforce>("DynamiteBlast1", 14, x => { kills(x); x.radius = 8; x.power = 40; }, 14).transform;
		db.coll2 = Blast<explosionforce>("DynamiteBlast2", 24, x => { kills(x); x.radius = 14; x.power = 60; }, 24).transform;
		db.coll3 = db.effect;
		Prefab(dynamite);
		GameObject[] powerUps = {
			Pickup<FastWalkingPowerUp>("SpeedPowerUp"), Pickup<NormalBombRange>("RangePowerUp"),
			Pickup<RadialBombPowerUp>("DynamitePowerUp"), Pickup<RemoteDetonate>("RemotePowerUp"),
			Pickup<WalkThroughBombs>("BombWalkPowerUp"), Pickup<WalkThroughBricks>("BrickWalkPowerUp"),
			Pickup<bombnumberpowerup>("BombNumberPowerUp"), Pickup<lifepowerup>("LifePowerUp"),
			Pickup<shield>("ShieldPowerUp"), Pickup<RadialBombRange>("DynamiteRangePowerUp"),
		};
		GameObject door = Make("Door", Vector3.zero);
		Box<Collider>(door, 3, 3, true);
		door.AddComponent<Door>();
		Prefab(door);

		// The screen: health, notices, level number, timer, banner and game-over panel.
		GameObject[] health = new GameObject[5];
		// The five health objects are named Health1 to Health5 and go to JoyMove's health1 to
		// health5 in the same order.
		for (int i = 0; i < 5; i++) health[i] = Make("Health" + (i + 1), Vector3.zero);
		GameObject gameOver = Hidden(Make("GameOver", Vector3.zero));
		Notice();
		TextMesh levelNumber = Text("LevelNumber"), time = Text("Time");
		GameObject banner = Hidden(Make("Banner", Vector3.zero));
		TextMesh levelShow = Text("LevelShow", banner);

		// The buttons.
		GameObject bombButton = Make("BombButton", Vector3.zero);
		// The bomb button's DropBombs gets both bomb prefabs. Only the timed one is kept here, for
		// the space-key dropper.
		GameObject timed = PlayerBombs(bombButton.AddComponent<DropBombs>(), kills);
		bombButton.AddComponent<AudioSource>();
		// The detonate and dynamite buttons start hidden. JoyMove, and for dynamite also
		// LevelControl, hold references to switch them on.
		GameObject detonate = Hidden(Make("DetonateButton", Vector3.zero));
		detonate.AddComponent<DetonateButton>().dropBombButton = bombButton;
		GameObject dynamiteButton = Hidden(Make("DynamiteButton", Vector3.zero));
		dynamiteButton.AddComponent<DropBombsDinamite>().prefab = dynamite;
		GameObject pauseButton = Make("Pause", Vector3.zero);
		pauseButton.AddComponent<pause>();
		// Only a release inside Pause's 64-pixel square sends a message, OnClick; the other three
		// events are given no name.
		Touchable(pauseButton, 0, null, null, "OnClick", null);
		Make("Back", Vector3.zero).AddComponent<back>();

		// The player, with keyboard walking and the space-key bomb.
		GameObject player = Player();
		JoyMove joy = player.AddComponent<JoyMove>();
		joy.health1 = health[0];
		joy.health2 = health[1];
		joy.health3 = health[2];
		joy.health4 = health[3];
		joy.health5 = health[4];
		joy.go = gameOver;
		joy.detonate = detonate;
		joy.dinamite = dynamiteButton;
		player.AddComponent<Movement>();
		player.AddComponent<drop_bomb>().prefab = timed.transform;
		Arrows(player);
		GameObject camera = Make("Main Camera", new Vector3(-105.2f, 40, 14));
		camera.AddComponent<camerafolllow>().target = player.transform;

		// The map: walls around, Blocks on every other cell, bricks (hidden until LevelControl).
		Wall(X0 + CellSize * (Columns - 1) / 2, Z0 + CellSize, CellSize * (Columns + 2), CellSize);
		// The top and bottom walls are centred on column 9 (X0 + 45) and run 5 · 21 = 105 units,
		// from column -1 to column 19. They sit at Z0 + 5 and Z0 - 55, one row beyond each edge.
		Wall(X0 + CellSize * (Columns - 1) / 2, Z0 - CellSize * Rows, CellSize * (Columns + 2), CellSize);
		// The side walls stand at columns -1 and 19 and span all 11 rows: 55 units centred on row
		// 5, at Z0 - 25.
		Wall(X0 - CellSize, Z0 - CellSize * (Rows - 1) / 2, CellSize, CellSize * Rows);
		Wall(X0 + CellSize * Columns, Z0 - CellSize * (Rows - 1) / 2, CellSize, CellSize * Rows);
		var bricks = new System.Collections.Generic.List<GameObject>();
		// A cell that is not a Block gets a brick when i + j ≥ 4 and (i + 2j) % 3 == 0, which
		// keeps every cell within three steps of the spawn free. (2, 2) gives 6 % 3 == 0 and
		// becomes a brick; (3, 0) fails i + j ≥ 4.
		for (int i = 0; i < Columns; i++)
			for (int j = 0; j < Rows; j++)
				if (i % 2 == 1 && j % 2 == 1) Box<Collider>(Make("Blocks", Cell(i, j), null, "blocks"), CellSize, CellSize);
				else if (i + j >= 4 && (i + 2 * j) % 3 == 0) {
					// A brick is on BrickLayer, so the player passes it only on layer 15 or 16.
					GameObject brick = Hidden(Make("Brick", Cell(i, j), null, "bricks", BrickLayer));
					Box<Collider>(brick, CellSize, CellSize);
					brick.AddComponent<Renderer>();
					brick.AddComponent<Rigidbody>();
					brick.AddComponent<destroybricks>();
					bricks.Add(brick);
				}

		// The enemySpawns and PowerSpawns arrays are created with 8 and 4 empty slots.
		LevelControl level = Make("LevelControl", Vector3.zero).AddComponent<LevelControl>();
		level.Bricks = bricks.ToArray();
		level.enemySpawns = new Transform[8];
		level.PowerSpawns = new Transform[4];
		level.enemy1 = e1;
		level.enemy2 = e2;
		level.enemy3 = e3;
		level.enemy4 = e4;
		level.enemy5 = e5;
		level.enemy6 = e6;
		level.enemy7 = e7;
		level.enemy8 = e8;
		level.enemy11 = e11;
		level.dinamite = dynamiteButton;
		level.PowerUps = powerUps;
		level.door = door;
		level.levelnum = levelNumber;

		// Each of the three tracks is a child of SoundManager with its own AudioSource. levelshow
		// is the banner's text, and levelshow2 is the hidden banner itself.
		GameObject sounds = Make("SoundManager", Vector3.zero);
		SoundManager sound = sounds.AddComponent<SoundManager>();
		sound.sound1 = Make("Track1", Vector3.zero, sounds);
		sound.sound2 = Make("Track2", Vector3.zero, sounds);
		sound.sound3 = Make("Track3", Vector3.zero, sounds);
		foreach (GameObject track in new[] { sound.sound1, sound.sound2, sound.sound3 }) track.AddComponent<AudioSource>();
		sound.leveltime = 560;
		sound.leveltimetext = time;
		sound.levelshow = levelShow;
		sound.levelshow2 = banner;
		sound.go = gameOver;
	}

	/// <summary>A corridor from the spawn point along +x: three steps, a brick over the remote
	/// pickup, the door, and the yellow creature.</summary>
	static void Tutorial() {
		// The corridor walls run 85 units, from X0 - 5 to X0 + 80, at Z0 ± 5. The end caps at
		// columns -1 and 16 leave columns 0 to 15 open.
		float length = CellSize * 17;
		Wall(X0 + length / 2 - CellSize, Z0 + CellSize, length, CellSize);
		Wall(X0 + length / 2 - CellSize, Z0 - CellSize, length, CellSize);
		Wall(X0 - CellSize, Z0, CellSize, CellSize);
		Wall(X0 + length - CellSize, Z0, CellSize, CellSize);

		TextMesh message = Text("Message");
		GameObject pointer = Make("Pointer", Vector3.zero), pointer2 = Hidden(Make("Pointer2", Vector3.zero));
		Notice();
		GameObject bombButton = Make("BombButton", Vector3.zero);
		DropBombs drop = bombButton.AddComponent<DropBombs>();
		bombButton.AddComponent<ondropbutton>();
		bombButton.AddComponent<AudioSource>();
		// Unlike in Level, the detonate button starts visible here.
		GameObject detonate = Make("DetonateButton", Vector3.zero);
		detonate.AddComponent<DetonateButton>().dropBombButton = bombButton;
		tutorialManager manager = Make("TutorialManager", Vector3.zero).AddComponent<tutorialManager>();
		manager.message = message;
		manager.bombButton = bombButton;
		manager.remotebutton = detonate;
		manager.pointer = pointer;
		manager.pointer2 = pointer2;
		Make("Back", Vector3.zero).AddComponent<backTut>();

		GameObject player = Player();
		player.AddComponent<JoyMoveTut>().detonate = detonate;
		Arrows(player);

		GameObject death = Effect("EnemyDeath");
		// In the tutorial, kills sets only the death effect on each player blast.
		PlayerBombs(drop, x => x.effect = death);

		// The three triggers are 1-unit-thin slices across the corridor at columns 2, 4 and 6, so
		// walking along +x crosses them in that order.
		Box<Collider>(Make("Trigger1", Cell(2, 0)), 1, CellSize, true).gameObject.AddComponent<trigger1>();
		Box<Collider>(Make("Trigger2", Cell(4, 0)), 1, CellSize, true).gameObject.AddComponent<trigger2>();
		Box<Collider>(Make("Trigger3", Cell(6, 0)), 1, CellSize, true).gameObject.AddComponent<trigger3>();
		GameObject pickup = Make("RemotePowerUp", Cell(9, 0), null, "powerup");
		Box<Collider>(pickup, 3, 3, true);
		pickup.AddComponent<RemoteDetonateT>();
		// The brick shares Cell(9, 0) with the remote pickup and is solid and visible from the
		// start.
		GameObject brick = Make("Brick", Cell(9, 0), null, "bricks", BrickLayer);
		Box<Collider>(brick, CellSize, CellSize);
		brick.AddComponent<Renderer>();
		brick.AddComponent<trigger4>();
		GameObject creature = Make("Creature", Cell(12, 0), null, "enemy", EnemyLayer);
		Box<CharacterController>(creature, 2.4f, 2.4f);
		creature.AddComponent<Renderer>();
		creature.AddComponent<enemydead>();
		// The door at column 11 lies between the brick at 9 and the creature at 12.
		GameObject door = Make("Door", Cell(11, 0));
		Box<Collider>(door, 3, 3, true);
		door.AddComponent<doortut>();
	}
}
