/*
 * Drives the timed bomb, remote bomb and dynamite through scripted play and checks what is left in
 * the scene afterwards. Each test opens a Play through Level(), feeds it commands such as click,
 * press, release, key and wait, and finds objects by their clone names. Results are read from the
 * objects and from static counters on JoyMove, DropBombs and LevelControl. Several tests set
 * static JoyMove fields (BNum, fireproof, NBRange, DBRange) to shape a case, and the using
 * declaration disposes each Play when its test ends.
 */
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

	/// <summary>
	/// Looked up afresh on every use, through the BombButton object's DropBombs component.
	/// </summary>
	static DropBombs Drop => GameObject.Find("BombButton").GetComponent<DropBombs>();

	[Fact]
	public void ATimedBombBlowsUpAfterThreeSecondsBreakingTheBrickBesideItAndKillingAnEnemyInLine() {
		using Play p = Level();
		GameObject brick = Play.All("Brick").Single(b => b.transform.position.Equals(Scenes.Cell(15, 0)));
		// Time since the drop is 1.5 s of walking left plus 1.2 s, so 2.7 s, short of the
		// three-second fuse; the walk also takes the player out of reach, as JoyMove.alive
		// confirms at the end.
		p.Do("click BombButton", "press left", "wait 1.5", "release left", "wait 1.2");
		GameObject enemy = Play.Put(Play.All("Enemy1(Clone)")[0], 14, 1);
		Assert.Empty(Play.All("BlastH1(Clone)"));
		// 0.4 s more brings the bomb to 3.1 s, past its fuse.
		p.Do("wait 0.4");
		Assert.Single(Play.All("BlastH1(Clone)"));
		Assert.Single(Play.All("BlastV1(Clone)"));
		Assert.Empty(Play.All("Bomb(Clone)"));
		Assert.False(enemy);
		Assert.Equal(7, LevelControl.TotalEnemies);
		// The brick first turns red, its green channel matching red's 0, and is gone only 2.4 s
		// later.
		Assert.Equal(Color.red.g, brick.renderer.material.color.g);
		p.Do("wait 2.4");
		Assert.False(brick);
		Assert.Equal(0, DropBombs.totalbombs);
		Assert.True(JoyMove.alive);
	}

	[Fact]
	public void SpaceDropsATimedBombToo() {
		using Play p = Level();
		// 1.5 + 1.6 = 3.1 s after the key press, past the fuse.
		p.Do("key space", "press left", "wait 1.5", "release left", "wait 1.6");
		Assert.Single(Play.All("BlastH1(Clone)"));
	}

	[Fact]
	public void BombsGoDownInBurstsOfBNumThenWaitForTheCooldownCutToAWholeSecond() {
		using Play p = Level();
		AudioSource drops = GameObject.Find("BombButton").audio;
		JoyMove.BNum = 2;
		// Bursts of two, and fireproof keeps the player alive while these bombs go off at its
		// feet.
		JoyMove.fireproof = true;
		p.Do("click BombButton");
		float second = Time.time;
		p.Do("click BombButton", "click BombButton");
		// Three clicks but two sounds: the third click falls in the cooldown.
		Assert.Equal(2, drops.plays);
		float third = 0;
		while (drops.plays == 2) {
			third = Time.time;
			p.Do("click BombButton");
		}
		// Example: with second at 3.23, (int)(7.23) = 7, so the next drop must come between 7.001
		// and 7.021 s; the four-second wait ends at the whole second left after cutting off the
		// fraction.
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
		// The later clicks come from two rows lower, so the second bomb lies apart from the first.
		Play.Put(Play.Player, 14, 2);
		p.Do("click BombButton", "click BombButton");
		Assert.Equal(2, Play.All("RemoteBomb(Clone)").Length);
		GameObject first = ring[0], second = ring[1];
		p.Do("click DetonateButton");
		Assert.False(first);
		Assert.True(second);
		// One more press than there are bombs: the spare press meets an empty slot.
		p.Do("click DetonateButton", "click DetonateButton", "wait 0.1");
		Assert.False(second);
		Assert.Equal(0, DropBombs.totalbombs);
		p.Do("click BombButton", "click DetonateButton");
		Assert.Empty(Play.All("RemoteBomb(Clone)"));
	}

	[Fact]
	public void BlastsFollowTheRangeBlocksStopTheirDirectionAndOnlyAFireproofPlayerSurvives() {
		using Play p = Level();
		p.Empty();
		Play.Put(Play.Player, 0, 0);
		JoyMove.fireproof = true;
		for (int range = 1; range <= 3; range++) {
			JoyMove.NBRange = range;
			Play.Make(Drop.prefab, 0, 1);
			Play.Make(Drop.prefab, 4, 0);
			p.Do("wait 3.05");
			// Two vertical blasts but one horizontal, whose x shows it is the (4, 0) bomb's, so
			// the bomb at (0, 1) sends out no horizontal arm.
			Assert.Single(Play.All("BlastH" + range + "(Clone)"));
			Assert.Equal(2, Play.All("BlastV" + range + "(Clone)").Length);
			Assert.Equal(Scenes.Cell(4, 0).x, Play.At("BlastH" + range + "(Clone)").x);
			p.Do("wait 2");
		}
		Assert.True(JoyMove.alive);
		JoyMove.fireproof = false;
		Play.Make(Drop.prefab, 0, 1);
		p.Do("wait 3.05");
		Assert.False(JoyMove.alive);
		Assert.Equal("dying", Play.Player.animation.playing);
	}

	[Fact]
	public void DynamiteGoesOffAfterThreeSecondsFlingingAndBreakingTheBricksAround() {
		using Play p = Level();
		p.Give(2);
		Assert.Contains("Notice: Dynamites unlocked. Dynamites have radial blast range", p.Out.ToString());
		GameObject brick = Play.All("Brick").Single(b => b.transform.position.Equals(Scenes.Cell(15, 0)));
		// 1.5 + 1.45 = 2.95 s: the dynamite is still down; 0.1 s later, at 3.05 s, it has gone
		// off.
		p.Do("click DynamiteButton", "press left", "wait 1.5", "release left", "wait 1.45");
		Assert.Single(Play.All("Dynamite(Clone)"));
		GameObject south = Play.Put(Play.All("Enemy1(Clone)")[0], 14, 1);
		p.Do("wait 0.1");
		Assert.Single(Play.All("DynamiteBlast1(Clone)"));
		Assert.False(south);
		// Positive x speed: the brick at cell 15 is flung away from the dynamite at cell 14.
		Assert.InRange(brick.rigidbody.velocity.x, 10, 40);
		p.Do("wait 3");
		Assert.False(brick);
		Assert.True(JoyMove.alive);
		JoyMove.DBRange = 2;
		p.Do("wait 4", "click DynamiteButton", "wait 3.1");
		Assert.Single(Play.All("DynamiteBlast2(Clone)"));
	}

	[Fact]
	public void KillingEveryEnemyBringsTheCountToZeroAndSaysSo() {
		using Play p = Level();
		Transform blast = Drop.prefab.GetComponent<Blast1>().blastH1;
		foreach (GameObject enemy in Play.All("Enemy1(Clone)")) Object.Instantiate(blast, enemy.transform.position, Quaternion.identity);
		p.Do("wait 0.1");
		Assert.Empty(Play.All("Enemy1(Clone)"));
		Assert.Equal(0, LevelControl.TotalEnemies);
		Assert.Contains("Notice: All enemies are dead. \n Find the blue powerup to go to the next level", p.Out.ToString());
	}

	/// <summary>An enemy at a remote bomb's centre is in both arms of its blast, and dies once:
	/// Enemy1 lowers the count by one, Enemy6 is replaced by two others once.</summary>
	[Fact]
	public void AnEnemyInBothArmsOfABlastIsCountedOnce() {
		using Play p = Level();
		p.Empty();
		GameObject one = Play.Make(Play.Control.enemy1, 4, 0), six = Play.Make(Play.Control.enemy6, 12, 0);
		p.Do("wait 3.1");
		LevelControl.TotalEnemies = 2;
		GameObject[] bombs = { Play.Make(Drop.prefab2, 4, 0), Play.Make(Drop.prefab2, 12, 0) };
		Play.Put(one, 4, 0);
		Play.Put(six, 12, 0);
		p.Do("wait 0.02");
		// Destroying a remote bomb sets it off, as the two vertical blasts asserted next show.
		foreach (GameObject bomb in bombs) Object.Destroy(bomb);
		p.Do("wait 0.05");
		Assert.Equal(2, Play.All("BlastV1(Clone)").Length);
		Assert.False(one || six);
		// 2, minus 1 for Enemy1, minus 1 plus 2 for Enemy6 splitting, gives 2 again; a second
		// count of either death would change it.
		Assert.Equal(2, LevelControl.TotalEnemies);
		Assert.Equal(1 + 2, Engine.Shown().Count(g => g.GetComponent<CharacterController>() != null));
	}

	/// <summary>Enemy6 splits in two, Enemy7 takes two hits, Enemy8 stays and brings two more, under
	/// bombs and dynamite alike; the all-dead notice shows three times at most.</summary>
	[Fact]
	public void BlastsSplitEnemy6WoundEnemy7AndFeedOffEnemy8() {
		using Play p = Level();
		p.Empty();
		Transform blast = Drop.prefab.GetComponent<Blast1>().blastH1;
		LevelControl.TotalEnemies = 0;
		TextMesh notice = GameObject.Find("Notice").GetComponent<TextMesh>();
		for (int i = 0; i < 4; i++) {
			notice.text = "";
			Object.Instantiate(blast, Scenes.Cell(3, 3), Quaternion.identity);
			p.Do("wait 0.05");
			Assert.Equal(i < 3, notice.text.StartsWith("All enemies are dead"));
			p.Do("wait 1.8");
		}
		Transform dynamite = Play.Control.dinamite.GetComponent<DropBombsDinamite>().prefab.GetComponent<dinamiteBlast>().coll;
		GameObject six = Play.Make(Play.Control.enemy6, 4, 6), seven = Play.Make(Play.Control.enemy7, 10, 6);
		GameObject eight = Play.Make(Play.Control.enemy8, 16, 6), eight2 = Play.Make(Play.Control.enemy8, 16, 10);
		p.Do("wait 3.1");
		LevelControl.TotalEnemies = 4;
		foreach (GameObject g in new[] { six, seven, eight }) Object.Instantiate(blast, g.transform.position, Quaternion.identity);
		Object.Instantiate(dynamite, eight2.transform.position, Quaternion.identity);
		p.Do("wait 0.05");
		Assert.False(six);
		Assert.Equal(1, seven.GetComponent<enemy7>().health);
		Assert.True(eight && eight2);
		// 4, plus 1 for Enemy6 (minus 1, two new), nothing for the wounded Enemy7, plus 2 for each
		// Enemy8 hit: 9.
		Assert.Equal(4 + 1 + 2 + 2, LevelControl.TotalEnemies);
		// The player, Enemy7, the two Enemy8 and six new enemies walk the map.
		Assert.Equal(1 + 3 + 6, Engine.Shown().Count(g => g.GetComponent<CharacterController>() != null));
		p.Do("wait 2");
		Object.Instantiate(blast, seven.transform.position, Quaternion.identity);
		p.Do("wait 0.05");
		Assert.False(seven);
		Assert.Equal(8, LevelControl.TotalEnemies);
	}
}
