/*
 * Checks the title screen's buttons, Escape there, and saving a game across runs. Each test builds
 * a Play with chosen saved prefs, clicks a button, then checks the loaded scene, the statics and
 * prefs restored or reset, or the printed output. The last test copies the prefs file after Escape
 * and starts the built program as a separate dotnet process on that copy. That shows Continue
 * restoring the save after a real restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests {
	[Fact]
	public void StartSendsANewPlayerToTheTutorialAndOneWhoHasDoneItToAFreshLevelOne() {
		// With no prefs saved, Start goes to the tutorial.
		using (Play p = new Play()) {
			p.Do("click Start");
			Assert.Equal("Tutorial Level", Application.loadedLevelName);
		}
		using (Play p = new Play("TUT 23, NBR 3, LM 6")) {
			// Statics are set as for a game in progress, so Start can be seen resetting bomb
			// range, health and level for a fresh level one.
			JoyMove.NBRange = 3;
			JoyMove.PlayerHealth = 2;
			LevelControl.level = 6;
			p.Do("click Start", "wait 0.1");
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal((1, 5, 1), (JoyMove.NBRange, JoyMove.PlayerHealth, LevelControl.level));
			Assert.Equal((1, 1), (PlayerPrefs.GetInt("NBR"), PlayerPrefs.GetInt("LM")));
			Assert.Contains("LevelNumber: Level:1", p.Out.ToString());
		}
	}

	[Fact]
	public void ContinueIsHiddenWithoutASaveAndOtherwiseRestoresTheSavedGame() {
		// An LM of 1 alone counts as no save, so Continue is not shown.
		using (Play p = new Play("LM 1")) Assert.Null(GameObject.Find("Continue"));
		using (Play p = new Play("LM 4, NBR 2, BNUM 3, PH 2, SP 11, WB 14")) {
			// The saved prefs are read into the statics when the program starts, before any click.
			Assert.Equal((4, 2, 3, 2, 11f, 14), (LevelControl.level, JoyMove.NBRange, JoyMove.BNum, JoyMove.PlayerHealth, JoyMove.speed, JoyMove.walkthroughB));
			p.Do("click Continue", "wait 0.1");
			Assert.Equal("Level:4", GameObject.Find("LevelNumber").GetComponent<TextMesh>().text);
		}
	}

	[Fact]
	public void TheTutorialButtonLoadsTheTutorial() {
		using Play p = new Play("TUT 23");
		p.Do("click Tutorial");
		Assert.Equal("Tutorial Level", Application.loadedLevelName);
	}

	[Fact]
	public void TheStoreButtonsOpenTheirAddresses() {
		using Play p = new Play();
		p.Do("click MoreGames");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=", p.Out.ToString());
		p.Do("click RateMe");
		Assert.Contains("open market://details?id=", p.Out.ToString());
	}

	[Fact]
	public void EscapeOnTheTitleQuits() {
		using Play p = new Play();
		p.Do("key Escape");
		Assert.True(Engine.Quitting);
	}

	/// <summary>Escape saves; a new run of the program on that file shows Continue, which brings back
	/// the level and the bomb range (its bombs spawn the range-2 blasts).</summary>
	[Fact]
	public void EscapeInALevelSavesTheGameAndContinueRestoresItAfterARestart() {
		string prefs = Path.GetTempFileName();
		using (Play p = new Play("TUT 23, LM 3, NBR 1")) {
			p.Do("click Continue", "wait 0.5");
			p.Give(1);
			Assert.Equal(2, JoyMove.NBRange);
			p.Do("key Escape", "wait 0.1");
			// The prefs file is copied before the Play is disposed, because Dispose deletes it.
			File.Copy(PlayerPrefs.path, prefs, true);
		}
		// The script's last command, look, prints the scene, so the output can be searched for the
		// level number and the range-2 blast.
		string second = Run(prefs, "click Continue\nwait 0.5\nclick BombButton\nwait 3.1\nlook\n");
		File.Delete(prefs);
		Assert.Contains("LevelNumber: Level:3", second);
		Assert.Contains("BlastH2(Clone)", second);
	}

	static string Run(string prefs, string input) {
		// Runs Example.dll from the test output folder with the argument 1, with PLAYERPREFS
		// naming the copied prefs file.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll") + " 1") {
			RedirectStandardInput = true, RedirectStandardOutput = true,
		};
		start.Environment["PLAYERPREFS"] = prefs;
		using Process run = Process.Start(start);
		run.StandardInput.Write(input);
		// Closing standard input ends the command script, so the run can finish and ReadToEnd
		// returns.
		run.StandardInput.Close();
		string output = run.StandardOutput.ReadToEnd();
		run.WaitForExit();
		return output;
	}
}
