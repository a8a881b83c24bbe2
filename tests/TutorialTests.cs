/*
 * Plays the tutorial scene from the title and checks its messages, pointers, buttons and scene
 * changes step by step. Message reads the tutorial's Message text anew each time it is used. The
 * first test walks the whole path in timed steps and checks that it ends in level 1 with prefs and
 * statics reset. The second checks that the tutorial's door waits for the creature, and that
 * touching the creature or a blast sends the player back to the start alive.
 */
using UnityEngine;
using Xunit;

public class TutorialTests {
	static string Message => GameObject.Find("Message").GetComponent<TextMesh>().text;

	/// <summary>The whole tutorial as a player goes through it.</summary>
	[Fact]
	public void TheTutorialTeachesWalkingBombsAndTheRemoteAndEndsInAFreshLevelOne() {
		using Play p = new Play();
		// Speed is raised to 11 so that the tutorial's end can be seen setting it back to 9.
		JoyMove.speed = 11;
		p.Do("click Start", "wait 0.1");
		Assert.Equal("Use the arrow keys to move the \n character to the end of the path", Message);
		// The bomb button is hidden until the walking step is done.
		Assert.Null(GameObject.Find("BombButton"));
		p.Do("press right", "wait 1");
		Assert.Equal("Great! Keep Going", Message);
		Assert.Null(GameObject.Find("Pointer"));
		p.Do("wait 2");
		Assert.Contains("Message: Almost there", p.Out.ToString());
		Assert.Equal("Press the bomb button to drop a bomb. \n Then run away before it blasts", Message);
		Assert.NotNull(GameObject.Find("Pointer2"));
		p.Do("wait 1", "release right", "click BombButton");
		Assert.Null(GameObject.Find("Pointer2"));
		// Walks left out of the blast, then waits long enough for the bomb to clear the only
		// brick.
		p.Do("press left", "wait 2", "release left", "wait 6");
		Assert.Null(GameObject.Find("Brick"));
		Assert.Equal("Collect the power up", Message);
		p.Do("press right", "wait 3.2", "release right");
		Assert.Contains("Notice: Collect this when no enemies are left", p.Out.ToString());
		Assert.Equal("Now you can blast bombs at your own time \n Drop a bomb and then press the remote button \n Kill the yellow creature", Message);
		Assert.NotNull(GameObject.Find("DetonateButton"));
		// With the remote active the dropped bomb does not blast on its own: it is still there 4.2
		// s later until detonated.
		p.Do("click BombButton", "press left", "wait 1.2", "release left", "wait 3");
		Assert.NotNull(GameObject.Find("RemoteBomb(Clone)"));
		p.Do("click DetonateButton", "wait 0.1");
		Assert.Null(GameObject.Find("Creature"));
		Assert.Equal("Now find the blue powerup hidden in a brick \n to complete the level", Message);
		// Walking right to the blue power-up finishes the tutorial and loads scene 1.
		p.Do("wait 2", "press right", "wait 3", "release right", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal((23, 9f, 1), (PlayerPrefs.GetInt("TUT"), JoyMove.speed, LevelControl.level));
		Assert.False(DropBombs.remote);
	}

	/// <summary>The door waits for the creature; touching it or a blast sends the player back to the
	/// start; Escape leaves for the title.</summary>
	[Fact]
	public void TheTutorialSendsThePlayerBackInsteadOfKillingAndItsDoorWaitsForTheCreature() {
		using Play p = new Play();
		p.Do("click Start", "wait 0.1");
		Vector3 start = Play.At("Player");
		Play.Player.transform.position = Play.At("Door");
		p.Do("wait 0.1");
		Assert.Equal("Collect this when no enemies are left", GameObject.Find("Notice").GetComponent<TextMesh>().text);
		// Stepping on the door with the creature alive shows the notice but keeps the tutorial,
		// scene 2, loaded.
		Assert.Equal(2, Application.loadedLevel);
		Play.Player.transform.position = Play.At("Creature");
		p.Do("wait 0.1");
		// Touching the creature puts the player back at the start, still alive.
		Assert.Equal(start, Play.At("Player"));
		Assert.True(JoyMove.alive);
		p.Do("press right", "wait 3.3", "release right", "click BombButton", "wait 3.1");
		// Being caught in its own blast also puts the player back at the start instead of killing
		// it.
		Assert.Equal(start, Play.At("Player"));
		Assert.True(JoyMove.alive);
		p.Do("key Escape", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
	}
}
