using System.Linq;
using UnityEngine;
using Xunit;

public class PowerUpTests {
	/// <summary>Level 1 without its enemies, the player at the top row's cell 14 beside the shown
	/// brick at 15, so that it can walk right through a brick and a bomb to the wall.</summary>
	static Play Level() {
		Play p = Play.Level(14, 0);
		foreach (GameObject enemy in Play.All("Enemy1(Clone)")) Object.Destroy(enemy);
		p.Do("wait 0.05");
		return p;
	}

	static string Notice => GameObject.Find("Notice").GetComponent<TextMesh>().text;

	static void Walk(Play p) {
		Play.Make(GameObject.Find("BombButton").GetComponent<DropBombs>().prefab, 17, 0);
		Play.Put(Play.Player, 14, 0);
		p.Do("press right", "wait 1.5", "release right");
	}

	[Fact]
	public void EachPowerUpGivesItsPowerWhenThePlayerWalksIntoIt() {
		using Play p = Level();
		int hidden = Engine.Shown().Count(g => g.tag == "powerup");
		p.Give(0);
		Assert.Equal((11f, "Walking speed increased"), (JoyMove.speed, Notice));
		p.Give(1);
		Assert.Equal(2, JoyMove.NBRange);
		p.Give(2);
		Assert.NotNull(GameObject.Find("DynamiteButton"));
		p.Give(9);
		Assert.Equal(2, JoyMove.DBRange);
		p.Give(6);
		Assert.Equal((2, "Now you can drop 2 bombs"), (JoyMove.BNum, Notice));
		p.Give(8);
		Assert.True(JoyMove.fireproof);
		JoyMove.PlayerHealth = 3;
		JoyMove.instancejoy.UpdateHealth();
		p.Give(7);
		Assert.Equal((5, "Health increased"), (JoyMove.PlayerHealth, Notice));
		Assert.NotNull(GameObject.Find("Health5"));
		Assert.Equal(hidden, Engine.Shown().Count(g => g.tag == "powerup"));
		Walk(p);
		Assert.True(Play.At("Player").x < Scenes.Cell(15, 0).x - 3.9f);
		p.Give(5);
		Walk(p);
		Assert.Equal(15, Play.Player.layer);
		Assert.InRange(Play.At("Player").x, Scenes.Cell(16, 0).x, Scenes.Cell(17, 0).x - 3.4f);
		p.Give(4);
		Walk(p);
		Assert.Equal(16, Play.Player.layer);
		Assert.True(Play.At("Player").x > Scenes.Cell(17, 0).x + 1);
	}

	/// <summary>Speed goes 11, 13, then no more; range stops at 3 and its bombs still blast; the
	/// walk-through powers join to 16 from either order and stay so; health is restored only when below 5.</summary>
	[Fact]
	public void PowerUpsStopAtTheirMaximumAndJoinAsTheySay() {
		using Play p = Level();
		foreach (int i in new[] { 0, 0, 0, 1, 1, 1 }) p.Give(i);
		Assert.Equal((13f, 3), (JoyMove.speed, JoyMove.NBRange));
		Assert.Contains("Notice: Walking speed already at max", p.Out.ToString());
		Assert.Equal("Bomb range already at max", Notice);
		JoyMove.fireproof = true;
		p.Do("click BombButton", "wait 3.1");
		Assert.Single(Play.All("BlastH3(Clone)"));
		p.Give(4);
		p.Give(4);
		Assert.Equal(14, Play.Player.layer);
		Assert.Single(Play.All("BombWalkPowerUp(Clone)"));
		p.Give(5);
		Assert.Equal(16, Play.Player.layer);
		p.Give(5);
		Assert.Equal(16, Play.Player.layer);
		JoyMove.walkthroughB = 0;
		p.Give(5);
		p.Give(4);
		Assert.Equal(16, JoyMove.walkthroughB);
		p.Give(7);
		Assert.DoesNotContain("Health increased", p.Out.ToString());
	}
}
