/*
 * Each test starts from a fresh install, drives Program through Start and Command, and checks the
 * captured console text, the saved ints and whether objects are shown. Launch rebuilds a scene and
 * Do captures only the output of its own commands. Start runs before the capture begins, so the
 * "scene ... loaded" line and anything printed during Awake go to the previous writer. Shown
 * searches Engine.objects, which Load clears, so it only sees the current scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of JOBS.md, played through the example's scenes from a fresh install. The engine
/// stand-in is static, so the tests stay in this one class and never run at the same time.
/// </summary>
public class JobTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so the prefs file is deleted before every test.
	/// File.Delete does not throw when the file is missing.
	/// </summary>
	public JobTests () {
		File.Delete ("PlayerPrefs.txt");
	}

	static string Launch (string scene, params string[] commands) {
		Program.Start (scene);
		return Do (commands);
	}

	/// <summary>
	/// Console output is left pointed at this writer, and the next Do replaces it.
	/// </summary>
	static string Do (params string[] commands) {
		var output = new StringWriter ();
		Console.SetOut (output);
		foreach (var command in commands)
			Program.Command (command);
		return output.ToString ();
	}

	/// <summary>
	/// Returns the first object with that name. If no object has that name, Find returns null and
	/// reading activeSelf throws.
	/// </summary>
	static bool Shown (string name) {
		return Engine.objects.Find (o => o.name == name).activeSelf;
	}

	[Fact]
	public void FirstLaunchWritesDefaultsOnce () {
		Launch ("logo", "wait 0.1");
		foreach (var key in new [] { "first_time", "B_Music", "B_Sound", "Level" })
			Assert.Equal (1, PlayerPrefs.GetInt (key));
		PlayerPrefs.SetInt ("B_Music", 0);
		Launch ("logo", "wait 0.1");
		Assert.Equal (0, PlayerPrefs.GetInt ("B_Music"));
	}

	[Fact]
	public void LogoSequence () {
		PlayerPrefs.SetInt ("GameMusic", 0);
		Screen.sleepTimeout = 0;
		// The expected outputs pin the timing. Four frames reach 0.4 s, so the stick plays in the
		// frame that reaches 0.5 s, the ball at 1.5 s, and MainMenu loads at 2.5 s.
		Assert.Equal ("ad: StartApp ad loaded\n", Launch ("logo", "wait 0.4"));
		Assert.Equal ("animation stick plays\n", Do ("wait 0.1"));
		Assert.Equal ("", Do ("wait 0.9"));
		Assert.Equal ("animation ball plays\n", Do ("wait 0.1"));
		Assert.Equal ("", Do ("wait 0.9"));
		Assert.StartsWith ("scene MainMenu loaded\n", Do ("wait 0.1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GameMusic"));
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void MainMenuOpens () {
		// Thirty frames is past the 2.5 s load of MainMenu.
		var output = Launch ("logo", "wait 3");
		Assert.True (Shown ("MainMenu"));
		Assert.False (Shown ("MoreGames") || Shown ("Share") || Shown ("Quit"));
		Assert.Contains ("music plays", output);
		Assert.Contains ("ad: banner shown", output);
	}

	[Fact]
	public void PlaySelection () {
		Assert.EndsWith ("ad: interstitial shown\n", Launch ("logo", "wait 3", "tap PlayLevel"));
		Assert.True (!Shown ("MainMenu") && Shown ("PlaySelection"));
		Do ("tap back");
		Assert.True (Shown ("MainMenu") && Shown ("SoundON") && !Shown ("PlaySelection"));
	}

	[Fact]
	public void GameModes () {
		// Each mode is played from a fresh logo launch, and its GameType is read back afterwards.
		foreach (var (mode, type, scene) in new [] { ("practice", 1, "game"), ("Player2", 2, "game"), ("Arcade", 3, "levelselection") }) {
			Assert.EndsWith ("ad: banner hidden\nscene " + scene + " loaded\n", Launch ("logo", "wait 3", "tap " + mode));
			Assert.Equal (type, PlayerPrefs.GetInt ("GameType"));
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("1"));
		// A saved value of 5 must survive a second Arcade tap.
		PlayerPrefs.SetInt ("1", 5);
		Launch ("logo", "wait 3", "tap Arcade");
		Assert.Equal (5, PlayerPrefs.GetInt ("1"));
	}

	[Fact]
	public void MusicToggle () {
		// Tap calls the first behaviour in the scene that has a public method with this exact
		// name.
		Assert.Contains ("music stops", Launch ("logo", "wait 3", "tap SounddON", "tap back"));
		Assert.Equal (0, PlayerPrefs.GetInt ("GameMusic"));
		Assert.True (Shown ("SoundOFF") && !Shown ("SoundON"));
		// Escape in the level selection scene reloads MainMenu at the end of its frame. The wait
		// then runs that scene's Start, which must keep the music off.
		Assert.DoesNotContain ("music plays", Do ("tap Arcade", "key Escape", "wait 0.1"));
		Assert.True (Shown ("SoundOFF") && !Shown ("SoundON"));
		Assert.Contains ("music plays", Do ("tap SounddOff"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GameMusic"));
		Assert.True (Shown ("SoundON") && !Shown ("SoundOFF"));
	}

	[Fact]
	public void MoreGamesAndShare () {
		Launch ("logo", "wait 3");
		var store = "open https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en\n";
		var share = "share: Billiard 8 ball pool 2018 https://play.google.com/store/apps/details?id=com.example.billiards.ball.pools\n";
		// Each pair of taps is expected to print the same line twice.
		Assert.Equal (store + store + share + share, Do ("tap MoreeGames", "tap OpenMore", "tap Sharee", "tap OpenShare"));
	}

	[Fact]
	public void QuitDialog () {
		Launch ("logo", "wait 3", "tap PlayLevel");
		Assert.EndsWith ("ad: interstitial shown\n", Do ("key Escape"));
		Assert.True (!Shown ("MainMenu") && !Shown ("PlaySelection") && Shown ("Quit"));
		Do ("tap cross");
		Assert.True (Shown ("MainMenu") && !Shown ("Quit"));
		Assert.Equal ("application quits\n", Do ("tap quitButton"));
	}

	[Fact]
	public void LevelSelection () {
		PlayerPrefs.SetInt ("curLvl", 4);
		PlayerPrefs.SetInt ("level3", 1);
		PlayerPrefs.SetInt ("level4", 0);
		PlayerPrefs.SetInt ("level8", 1);
		// Only lock3 and lock8 are hidden, since level3 and level8 are 1 and level4 is 0.
		Assert.Equal ("lock3 hidden\nlock8 hidden\nCurrent Level : 4\n", Launch ("levelselection", "wait 0.1"));
		Do ("tap leftarrow");
		Assert.True (Shown ("LeftArrow") && !Shown ("RightArrow"));
		Do ("tap rightarrow");
		Assert.True (!Shown ("LeftArrow") && Shown ("RightArrow"));
		// The trailing 6 reaches Arcade as an int argument and is saved as curLvl.
		Assert.EndsWith ("scene Arcade loaded\n", Do ("tap Arcade 6"));
		Assert.Equal (6, PlayerPrefs.GetInt ("curLvl"));
		var output = Launch ("levelselection", "tap backk");
		Assert.Contains ("ad: AdMob interstitial shown", output);
		Assert.EndsWith ("scene MainMenu loaded\n", output);
		Assert.EndsWith ("scene MainMenu loaded\n", Launch ("levelselection", "key Escape"));
	}

	[Fact]
	public void AdButtons () {
		Launch ("logo", "wait 3");
		Assert.Equal ("ad: banner shown\nad: banner hidden\nad: interstitial shown\nad: mediation test suite shown\n", Do ("tap ShowBanner", "tap HideBanner", "tap ShowInterstitial", "tap ShowTestSuit"));
	}

	[Fact]
	public void GameScenesStartWithTimeRunning () {
		foreach (var scene in new [] { "game", "Arcade" }) {
			// Starting from 0 shows that each scene itself resets timeScale to 1. While timeScale
			// is 0, frames stop advancing the timer clock.
			Time.timeScale = 0;
			Launch (scene, "wait 0.1");
			Assert.Equal (1, Time.timeScale);
		}
	}
}
