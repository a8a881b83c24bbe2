using UnityEngine;
using Xunit;

public class TitleTests {
	[Fact]
	public void StartSendsANewPlayerToTheTutorialAndOneWhoHasDoneItToAFreshLevelOne() {
		using (Play p = new Play()) {
			p.Do("click Start");
			Assert.Equal("Tutorial Level", Application.loadedLevelName);
		}
		using (Play p = new Play("TUT 23, NBR 3, LM 6")) {
			JoyMove.NBRange = 3;
			JoyMove.PlayerHealth = 2;
			LevelControl.level = 6;
			p.Do("click Start", "wait 0.1");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal((1, 5, 1), (JoyMove.NBRange, JoyMove.PlayerHealth, LevelControl.level));
			Assert.Equal(1, PlayerPrefs.GetInt("NBR"));
			Assert.Contains("LevelNumber: Level:1", p.Out.ToString());
		}
	}
}
