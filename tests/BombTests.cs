using System.Linq;
using UnityEngine;
using Xunit;

public class BombTests {
	/// <summary>Level 1 of seed 1, enemies tagged, the player at the top row's cell 14, next to the
	/// shown brick at cell 15.</summary>
	static Play Level(string saved = "TUT 23") {
		Play p = new Play(saved);
		p.Do("click Start", "wait 3.2");
		Play.Put(Play.Player, 14, 0);
		return p;
	}

	static DropBombs Drop => GameObject.Find("BombButton").GetComponent<DropBombs>();

	[Fact]
	public void ATimedBombBlowsUpAfterThreeSecondsBreakingTheBrickBesideItAndKillingAnEnemyInLine() {
		using Play p = Level();
		GameObject brick = Play.All("Brick").Single(b => b.transform.position.Equals(Scenes.Cell(15, 0)));
		p.Do("click BombButton", "press left", "wait 1.5", "release left", "wait 1.2");
		GameObject enemy = Play.Put(Play.All("Enemy1(Clone)")[0], 14, 1);
		Assert.Empty(Play.All("BlastH1(Clone)"));
		p.Do("wait 0.4");
		Assert.Single(Play.All("BlastH1(Clone)"));
		Assert.Single(Play.All("BlastV1(Clone)"));
		Assert.Empty(Play.All("Bomb(Clone)"));
		Assert.False(enemy);
		Assert.Equal(7, LevelControl.TotalEnemies);
		Assert.Equal(Color.red.g, brick.renderer.material.color.g);
		p.Do("wait 2.4");
		Assert.False(brick);
		Assert.Equal(0, DropBombs.totalbombs);
		Assert.True(JoyMove.alive);
	}

	[Fact]
	public void SpaceDropsATimedBombToo() {
		using Play p = Level();
		p.Do("key space", "press left", "wait 1.5", "release left", "wait 1.6");
		Assert.Single(Play.All("BlastH1(Clone)"));
	}

	[Fact]
	public void BombsGoDownInBurstsOfBNumThenWaitForTheCooldownCutToAWholeSecond() {
		using Play p = Level();
		AudioSource drops = GameObject.Find("BombButton").audio;
		JoyMove.BNum = 2;
		JoyMove.fireproof = true;
		p.Do("click BombButton");
		float second = Time.time;
		p.Do("click BombButton", "click BombButton");
		Assert.Equal(2, drops.plays);
		float third = 0;
		while (drops.plays == 2) {
			third = Time.time;
			p.Do("click BombButton");
		}
		Assert.InRange(third - (int)(second + 4), 0.001f, 0.021f);
	}

	[Fact]
	public void RemoteBombsWaitForTheDetonateButton() {
		using Play p = Level();
		p.Give(3);
		Assert.Contains("Notice: Detonate bombs at your own time", p.Out.ToString());
		p.Do("click BombButton", "press left", "wait 1.5", "release left", "wait 4");
		Assert.Single(Play.All("RemoteBomb(Clone)"));
		p.Do("click DetonateButton", "wait 0.1");
		Assert.Empty(Play.All("RemoteBomb(Clone)"));
		Assert.Single(Play.All("BlastH1(Clone)"));
	}

	/// <summary>BNum live remote bombs at most; the detonate button takes the oldest, and an empty
	/// slot holds it until a bomb is dropped there.</summary>
	[Fact]
	public void TheRemoteRingHoldsBNumBombsAndDetonatesTheOldestFirst() {
		using Play p = Level();
		p.Give(3);
		JoyMove.BNum = 2;
		JoyMove.fireproof = true;
		GameObject[] ring = Drop.bombs;
		p.Do("click BombButton");
		Play.Put(Play.Player, 14, 2);
		p.Do("click BombButton", "click BombButton");
		Assert.Equal(2, Play.All("RemoteBomb(Clone)").Length);
		GameObject first = ring[0], second = ring[1];
		p.Do("click DetonateButton");
		Assert.False(first);
		Assert.True(second);
		p.Do("click DetonateButton", "click DetonateButton", "wait 0.1");
		Assert.False(second);
		Assert.Equal(0, DropBombs.totalbombs);
		p.Do("click BombButton", "click DetonateButton");
		Assert.Empty(Play.All("RemoteBomb(Clone)"));
	}
}
