/*
 * Checks how a level is built and run. Each test starts a fresh Play through the Level helper,
 * which saves prefs, clicks a title button and waits 0.1 s so the level's setup has run. It then
 * reads the scene back through Play.All, Engine.Shown and LevelControl's statics. The tests cover
 * bricks, enemies, the door, power-ups, per-level enemy mixes, the dynamite range pickup, music,
 * the banner and the timer.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
	/// <summary>
	/// The default saved TUT pref makes Start go straight to level 1; "Continue" with an LM pref
	/// resumes that level instead.
	/// </summary>
	static Play Level(string saved = "TUT 23", string button = "Start") {
		Play p = new Play(saved);
		p.Do("click " + button, "wait 0.1");
		return p;
	}

	/// <summary>
	/// Positions of every shown object with exactly that name, so a door or power-up can be matched
	/// to a brick by equal position.
	/// </summary>
	static Vector3[] Shown(string name) => Play.All(name).Select(g => g.transform.position).ToArray();

	[Fact]
	public void ALevelShowsAThirdOfTheBricksEightEnemiesAndHidesTheDoorAndPowerUpsUnderShownBricks() {
		using Play p = Level();
		Vector3[] bricks = Shown("Brick");
		// Integer division: 52 / 5 is 10 and 52 / 2 is 26, so 10 to 26 bricks may show.
		Assert.InRange(bricks.Length, 52 / 5, 52 / 2);
		Assert.Equal(8, Play.All("Enemy1(Clone)").Length);
		Assert.Equal(8, LevelControl.TotalEnemies);
		// Being hidden under a brick is checked as having exactly a shown brick's position.
		Assert.Contains(Shown("Door(Clone)")[0], bricks);
		GameObject[] powerUps = Engine.Shown().Where(g => g.tag == "powerup").ToArray();
		Assert.InRange(powerUps.Length, 1, 3);
		Assert.All(powerUps, u => Assert.Contains(u.transform.position, bricks));
		Assert.Contains("LevelNumber: Level:1", p.Out.ToString());
		Assert.Contains("Notice: There are total 8 enemies in every level", p.Out.ToString());
	}

	[Fact]
	public void EachLevelHasItsMixOfEnemiesAndLevelsSixteenAndTwentyAddEnemy8OutsideTheCount() {
		foreach ((int level, string[] mix) in new[] {
			(13, new[] { "Enemy11", "Enemy11", "Enemy11", "Enemy11", "Enemy11", "Enemy4", "Enemy4", "Enemy4" }),
			(16, new[] { "Enemy11", "Enemy11", "Enemy11", "Enemy11", "Enemy3", "Enemy3", "Enemy3", "Enemy8" }),
			(20, new[] { "Enemy7", "Enemy7", "Enemy7", "Enemy7", "Enemy6", "Enemy6", "Enemy6", "Enemy8" }) }) {
			using Play p = Level("LM " + level, "Continue");
			// The (Clone) suffix is dropped and both lists are sorted, so only the multiset of
			// enemy kinds counts, not spawn order.
			string[] enemies = Engine.Shown().Where(g => g.name.StartsWith("Enemy")).Select(g => g.name.Replace("(Clone)", "")).OrderBy(n => n).ToArray();
			Assert.Equal(mix.OrderBy(n => n), enemies);
			// On levels 16 and 20 the Enemy8 is spawned but not counted, so TotalEnemies is 7
			// there and 8 on level 13.
			Assert.Equal(level == 13 ? 8 : 7, LevelControl.TotalEnemies);
		}
	}

	[Fact]
	public void TheDynamiteRangePickupIsOfferedOnlyWhileTheDynamiteButtonShows() {
		using Play p = Level();
		LevelControl level = Play.Control;
		// With the dynamite button hidden, none of 120 direct placements may be a range pickup.
		for (int i = 0; i < 120; i++) level.PowerPlacements3();
		Assert.Empty(Play.All("DynamiteRangePowerUp(Clone)"));
		int dynamites = Play.All("DynamitePowerUp(Clone)").Length;
		Assert.InRange(dynamites, 15, 40);
		GameObject.Find("LevelControl").GetComponent<LevelControl>().dinamite.SetActive(true);
		for (int i = 0; i < 120; i++) level.PowerPlacements3();
		Assert.InRange(Play.All("DynamiteRangePowerUp(Clone)").Length, 3, 25);
		// The first power spawn point is the door's position.
		Assert.Equal(Play.At("Door(Clone)"), level.PowerSpawns[0].position);
	}

	[Fact]
	public void TheLevelPlaysItsTrackShowsItsNumberForTwoSecondsAndEndsTheGameWhenTimeRunsOut() {
		using Play p = Level("TUT 23, DET 1, DY 1");
		Assert.True(GameObject.Find("Track1").audio.isPlaying);
		Assert.NotNull(GameObject.Find("Banner"));
		p.Do("wait 2.1");
		Assert.Null(GameObject.Find("Banner"));
		Assert.Contains("Time: 558", p.Out.ToString());
		// With the enemies gone nothing can kill the player, so only the timer can end the game in
		// the next 555 s.
		foreach (GameObject enemy in Play.All("Enemy1(Clone)")) Object.Destroy(enemy);
		p.Do("wait 555");
		// After time runs out scene 1 stays loaded; GameOver shows about 3 s later, then scene 0
		// loads and DET and DY are cleared.
		Assert.Equal(1, Application.loadedLevel);
		p.Do("wait 3");
		Assert.NotNull(GameObject.Find("GameOver"));
		p.Do("wait 3");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("DET"), PlayerPrefs.GetInt("DY")));
	}

	[Fact]
	public void LevelTwentyPlaysTheThirdTrack() {
		using Play p = Level("LM 20", "Continue");
		Assert.True(GameObject.Find("Track3").audio.isPlaying);
		Assert.False(GameObject.Find("Track2").audio.isPlaying);
	}
}
