using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of JOBS.md, played through the example's scenes from a fresh install. The engine
/// stand-in is static, so the tests stay in this one class and never run at the same time.
/// </summary>
public class JobTests {

	public JobTests () {
		File.Delete ("PlayerPrefs.txt");
	}

	static string Launch (string scene, params string[] commands) {
		Program.Start (scene);
		return Do (commands);
	}

	static string Do (params string[] commands) {
		var output = new StringWriter ();
		Console.SetOut (output);
		foreach (var command in commands)
			Program.Command (command);
		return output.ToString ();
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
}
