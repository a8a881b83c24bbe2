/*
 * Checks the player's movement, touch and keyboard input, pause and camera, death and respawn,
 * game over, Escape and the door. Most tests begin from Empty, which builds level 1 through
 * Play.Level with the player at a chosen cell and removes enemies, shown bricks, power-ups and the
 * door so nothing blocks or kills it. Input goes through Play.Do commands such as press, release,
 * drag, axis, touch, key and click. Results are read from positions, animation names, JoyMove and
 * LevelControl statics, PlayerPrefs and the loaded scene index.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests {
	/// <summary>
	/// Play.Empty waits 0.05 s after destroying, so the cleared objects are gone before the test
	/// moves the player.
	/// </summary>
	static Play Empty(int column = 0, int row = 0) {
		Play p = Play.Level(column, row);
		p.Empty();
		return p;
	}

	[Fact]
	public void TheArrowsWalkThePlayerAtItsSpeedTurnItAndIdleWhenLetGo() {
		using Play p = Empty();
		Vector3 start = Play.At("Player");
		p.Do("press right", "wait 1");
		// Play resets speed to 9, so 1 s of holding right gives about 9 units, with 0.4 either way
		// for frame timing.
		Assert.InRange(Play.At("Player").x - start.x, 8.6f, 9.4f);
		Assert.Equal("walk", Play.Player.animation.playing);
		p.Do("release right", "wait 0.5");
		Assert.Equal("idle", Play.Player.animation.playing);
		// Releasing stops the walk at once: half a second later the distance is still about 9.
		Assert.InRange(Play.At("Player").x - start.x, 8.6f, 9.4f);
		p.Do("press left", "wait 0.5", "release left");
		// Half a second left at speed 9 takes off about 4.5, leaving 4 to 5 units from the start.
		Assert.InRange(Play.At("Player").x - start.x, 4, 5);
		Play.Put(Play.Player, 0, 0);
		// Dragging out of the backward button stops the walk, so only the first 0.5 s counts: z
		// drops by about 4.5.
		p.Do("press backward", "wait 0.5", "dragout backward", "wait 0.5");
		Assert.InRange(start.z - Play.At("Player").z, 4, 5);
		p.Do("dragover backward", "wait 0.5", "release backward", "press forward", "wait 0.25", "release forward");
		// Dragging back over resumes for 0.5 s (4.5 + 4.5 = 9), then a quarter second forward
		// takes back 2.25, leaving 6.75.
		Assert.InRange(start.z - Play.At("Player").z, 6.5f, 7.5f);
	}

	[Fact]
	public void TheKeyboardAxesWalkThePlayer() {
		using Play p = Empty();
		Vector3 start = Play.At("Player");
		p.Do("axis Vertical 1", "wait 0.5", "axis Vertical 0", "wait 0.5");
		// Straight-line distance is used, so the walk direction does not matter, only that 6 to 8
		// units were covered.
		Assert.InRange(Vector3.Distance(start, Play.At("Player")), 6, 8);
	}

	/// <summary>The right arrow walks from touch down while held, and stops on release inside or a
	/// slide outside; the pause button takes a touch released on it, not one released outside.</summary>
	[Fact]
	public void TouchButtonsSendTheirMessagesOnDownHoldAndReleaseInsideOrOutside() {
		using Play p = Empty();
		float start = Play.At("Player").x;
		p.Do("touch 110 10 Began");
		// Began plus 25 Stationary events make 26 frames of walking at 0.18 units each; the Ended
		// event adds none.
		p.Do(Enumerable.Repeat("touch 120 10 Stationary", 25).ToArray());
		p.Do("touch 110 10 Ended", "wait 0.5");
		Assert.InRange(Play.At("Player").x - start, 26 * 0.18f - 0.01f, 26 * 0.18f + 0.01f);
		start = Play.At("Player").x;
		// Sliding outside right after touch down stops the walk after one frame's 0.18 units.
		p.Do("touch 110 10 Began", "touch 300 10 Moved", "wait 0.5");
		Assert.InRange(Play.At("Player").x - start, 0.17f, 0.19f);
		// Touches near (10, 10) hit the pause button; an ending at (100, 100) outside it leaves
		// the game paused until a release inside.
		p.Do("touch 10 10 Began", "touch 12 12 Ended");
		Assert.Equal(0, Time.timeScale);
		p.Do("touch 10 10 Began", "touch 10 10 Stationary", "touch 100 100 Ended", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		p.Do("touch 10 10 Began", "touch 10 10 Ended");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTheGameAndPansTheCameraWhichOtherwiseFollowsThePlayerInsideTheMap() {
		using Play p = Play.Level(10, 2);
		p.Do("wait 0.1");
		// The camera follows the player's cell at 40 units up and 32.7 behind in z.
		Assert.Equal(new Vector3(Scenes.Cell(10, 2).x, 40, Scenes.Cell(10, 2).z - 32.7f), Play.At("Main Camera"));
		p.Do("click Pause");
		Vector3[] enemies = Play.All("Enemy1(Clone)").Select(e => e.transform.position).ToArray();
		p.Do("wait 0.5");
		Assert.Equal(enemies, Play.All("Enemy1(Clone)").Select(e => e.transform.position));
		Assert.NotEqual(Scenes.Cell(10, 2).x, Play.At("Main Camera").x);
		p.Do("click Pause", "wait 0.1");
		Assert.NotEqual(enemies, Play.All("Enemy1(Clone)").Select(e => e.transform.position));
		Play.Put(Play.Player, 0, 0);
		p.Do("wait 0.1");
		// At the spawn cell the camera sits at (-105.2, 40, 14) rather than at its follow offset
		// from that cell.
		Assert.Equal(new Vector3(-105.2f, 40, 14), Play.At("Main Camera"));
	}

	[Fact]
	public void TouchingAnEnemyKillsThePlayerWhoComesBackAfterThreeSecondsWithALifeAndThePowersLost() {
		using Play p = Play.Level();
		// A bomb range of 3 is set so the respawn can be seen resetting both it and the NBR pref
		// to 1.
		JoyMove.NBRange = 3;
		Play.Player.transform.position = Play.All("Enemy1(Clone)")[0].transform.position;
		p.Do("wait 0.05");
		Assert.False(JoyMove.alive);
		Assert.Equal("dying", Play.Player.animation.playing);
		// Clearing the map keeps the respawned player from being killed again at once.
		p.Empty();
		p.Do("wait 2.9");
		// At 2.95 s the player is not yet back; by 3.15 s it is at cell (0, 0) with 4 lives and no
		// Health5 icon.
		Assert.NotEqual(Scenes.Cell(0, 0), Play.At("Player"));
		p.Do("wait 0.2");
		Assert.Equal(Scenes.Cell(0, 0), Play.At("Player"));
		Assert.Equal((4, 1, 1), (JoyMove.PlayerHealth, JoyMove.NBRange, PlayerPrefs.GetInt("NBR")));
		Assert.True(GameObject.Find("Health4") && !GameObject.Find("Health5"));
		Assert.True(JoyMove.alive);
	}

	/// <summary>The last life: game over, the title after 4 s, and a new game that starts alive with
	/// five lives.</summary>
	[Fact]
	public void AfterTheLastLifeTheGameIsOverAndANewGameStartsWholeAtOnce() {
		using Play p = Empty();
		// With no lives left, the next death ends the game.
		JoyMove.PlayerHealth = 0;
		GameObject enemy = Play.Make(Play.Control.enemy1, 4, 4);
		p.Do("wait 3.1");
		Play.Player.transform.position = enemy.transform.position;
		p.Do("wait 0.05");
		Object.Destroy(enemy);
		p.Do("wait 3.1");
		Assert.NotNull(GameObject.Find("GameOver"));
		Assert.Equal(1, Application.loadedLevel);
		p.Do("wait 4");
		Assert.Equal(0, Application.loadedLevel);
		// The new game's player must be alive, have five lives and walk more than 3 units right in
		// half a second.
		p.Do("click Start", "wait 0.1", "press right", "wait 0.5", "release right");
		Assert.True(JoyMove.alive);
		Assert.NotNull(GameObject.Find("Health5"));
		Assert.True(Play.At("Player").x > Scenes.Cell(0, 0).x + 3);
	}

	/// <summary>Remote bombs and speed taken in one game are gone in the next new game.</summary>
	[Fact]
	public void ANewGameAfterEscapeDropsTimedBombsAndWalksAtTheFirstSpeed() {
		using Play p = Empty();
		p.Give(3);
		p.Give(0);
		// After Escape and Start, speed must be back at 9 and the bomb must blast on its own
		// within 3.1 s.
		Assert.Equal(11, JoyMove.speed);
		p.Do("key Escape", "wait 0.1", "click Start", "wait 0.1");
		Assert.Equal(9, JoyMove.speed);
		p.Do("click BombButton", "wait 3.1");
		Assert.Single(Play.All("BlastH1(Clone)"));
	}

	/// <summary>Escape leaves no tutorial remote, no pause and no death for the next scene.</summary>
	[Fact]
	public void EscapeLeavesNoRemoteNoPauseAndNoDeathForTheNextScene() {
		using Play p = new Play("TUT 23, LM 3, NBR 1, DBR 1, BNUM 1, SP 9, PH 5");
		p.Do("click Tutorial", "wait 0.1");
		// The player is put on the tutorial's RemotePowerUp, then leaves and continues twice, once
		// while paused; timeScale must then be 1.
		Play.Player.transform.position = Play.At("RemotePowerUp");
		p.Do("wait 0.1", "key Escape", "wait 0.1", "click Continue", "wait 0.1", "click Pause", "key Escape", "wait 0.1", "click Continue", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		// The player's own bomb kills it and Escape leaves alive false; only Start brings it back.
		p.Do("click BombButton", "wait 3.1", "key Escape", "wait 0.1");
		Assert.False(JoyMove.alive);
		p.Do("click Start", "wait 0.1");
		Assert.True(JoyMove.alive);
		// After a second death and Escape, the tutorial must still give a player who can walk.
		p.Do("click BombButton", "wait 3.1", "key Escape", "wait 0.1", "click Tutorial", "wait 0.1", "press right", "wait 0.5", "release right");
		Assert.True(Play.At("Player").x > Scenes.Cell(0, 0).x + 3);
	}

	[Fact]
	public void TheDoorRefusesWhileEnemiesAreLeftAndOtherwiseLeadsToTheNextLevelOrAfterTwentyTheTitle() {
		// The door's notice comes 3 s after the level's hint, whose clear must not blank it.
		using Play p = Play.Level();
		TextMesh notice = GameObject.Find("Notice").GetComponent<TextMesh>();
		GameObject door = Play.All("Door(Clone)")[0];
		Play.Player.transform.position = door.transform.position;
		p.Do("wait 0.05");
		Assert.Equal("Collect this when no enemies are left", notice.text);
		p.Do("wait 4.9");
		Assert.Equal("Collect this when no enemies are left", notice.text);
		p.Do("wait 0.1");
		Assert.Equal("", notice.text);
		// With the count at 0 the door opens; the player is moved off and back on so it touches
		// the door afresh.
		LevelControl.TotalEnemies = 0;
		Play.Put(Play.Player, 0, 0);
		p.Do("wait 0.05");
		Play.Player.transform.position = door.transform.position;
		p.Do("wait 0.1");
		Assert.Equal((2, 1), (LevelControl.level, Application.loadedLevel));
		Assert.Equal("Level:2", GameObject.Find("LevelNumber").GetComponent<TextMesh>().text);
		// On level 20 the open door goes to the title scene instead of a next level.
		LevelControl.level = 20;
		LevelControl.TotalEnemies = 0;
		Play.Player.transform.position = Play.At("Door(Clone)");
		p.Do("wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
	}
}
