/*
 * Checks enemy movement and danger in an emptied level: each test makes enemies from
 * LevelControl's prefabs at grid cells, runs time with wait commands and reads positions, tags and
 * JoyMove.alive. Empty() opens a level through Play.Level() and calls Empty on it before any enemy
 * is made.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests {
	static Play Empty() {
		Play p = Play.Level();
		p.Empty();
		return p;
	}

	[Fact]
	public void EveryKindOfEnemyWalksAndIsHarmlessForItsFirstThreeSeconds() {
		using Play p = Empty();
		LevelControl c = Play.Control;
		GameObject[] prefabs = { c.enemy1, c.enemy11, c.enemy2, c.enemy3, c.enemy5, c.enemy6, c.enemy7, c.enemy8 };
		// The eight kinds go in along row 4 at columns 2, 4 and so on up to 16.
		GameObject[] enemies = prefabs.Select((e, i) => Play.Make(e, 2 * i + 2, 4)).ToArray();
		p.Do("wait 1");
		for (int i = 0; i < enemies.Length; i++) Assert.True(Vector3.Distance(enemies[i].transform.position, Scenes.Cell(2 * i + 2, 4)) > 1, enemies[i].name);
		// At first only Enemy6 carries the enemy tag; the rest stay Untagged.
		Assert.Equal(new[] { "enemy" }, enemies.Where(e => e.tag != "Untagged").Select(e => e.tag));
		Assert.Equal("Enemy6(Clone)", enemies.Single(e => e.tag == "enemy").name);
		Play.Player.transform.position = enemies[0].transform.position;
		p.Do("wait 0.1");
		Assert.True(JoyMove.alive);
		p.Do("wait 2.1");
		// After 3.2 s in all, every enemy is tagged and touching one kills.
		Assert.All(enemies, e => Assert.Equal("enemy", e.tag));
		Play.Player.transform.position = enemies[1].transform.position;
		p.Do("wait 0.05");
		Assert.False(JoyMove.alive);
	}

	static bool Horizontal(GameObject enemy, Vector3 from) => System.Math.Abs(enemy.transform.position.x - from.x) > 0.5f;

	/// <summary>From the top right corner either way is a wall: the enemy turns back, and once sent to
	/// look for a side lane it takes the first open one.</summary>
	[Fact]
	public void AnEnemyTurnsBackAtAWallAndTakesAnOpenSideLane() {
		using Play p = Empty();
		Vector3 corner = Scenes.Cell(18, 0);
		GameObject enemy = Play.Make(Play.Control.enemy1, 18, 0);
		p.Do("wait 1.5");
		Vector3 at = enemy.transform.position;
		Assert.True(at.x < corner.x - 3 || at.z < corner.z - 3);
		bool horizontal = Horizontal(enemy, corner);
		enemy.SendMessage(horizontal ? "Switch1" : "Switch2");
		p.Do("wait 6");
		Assert.True(horizontal ? enemy.transform.position.z < corner.z - 3 : enemy.transform.position.x < corner.x - 3);
	}

	/// <summary>A chaser at a crossing turns toward a player lined up on the other axis within 18
	/// units; farther away it keeps its way.</summary>
	[Fact]
	public void AChaserTurnsTowardAPlayerLinedUpWithIt() {
		using Play p = Empty();
		GameObject enemy = Play.Make(Play.Control.enemy3, 16, 4);
		p.Do("wait 0.3");
		bool horizontal = Horizontal(enemy, Scenes.Cell(16, 4));
		Play.Put(enemy, 16, 4);
		// The player goes three rows off in the same column if the enemy moved along x, or two
		// columns off in the same row if along z.
		Play.Put(Play.Player, horizontal ? 16 : 18, horizontal ? 1 : 4);
		p.Do("wait 0.3");
		Vector3 at = enemy.transform.position;
		Assert.True(horizontal ? at.z > Scenes.Cell(16, 4).z + 1 : at.x > Scenes.Cell(16, 4).x + 1);
	}

	[Fact]
	public void Enemy5LaysBombsWhoseBlastKillsEvenAFireproofPlayer() {
		using Play p = Empty();
		JoyMove.fireproof = true;
		GameObject enemy = Play.Make(Play.Control.enemy5, 18, 10);
		// Waits up to 30 × 0.5 = 15 s for the first bomb.
		for (int i = 0; i < 30 && Play.All("EnemyBomb(Clone)").Length == 0; i++) p.Do("wait 0.5");
		Object.Destroy(enemy);
		p.Do("wait 0.05");
		Play.Player.transform.position = Play.At("EnemyBomb(Clone)");
		p.Do("wait 0.05");
		// Standing on the bomb does no harm; 3 s later its blast kills even the fireproof player.
		Assert.True(JoyMove.alive);
		p.Do("wait 3");
		Assert.False(JoyMove.alive);
	}
}
