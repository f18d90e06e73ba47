// The host's part: builds each scene's objects and fields as the editor would, starts the logo scene
// and reads commands, one a line: tap NAME [N], key Escape, wait S.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Loads the logo scene, then runs one command per input line until Application.Quit sets
	/// Engine.quit or input ends. Quit is checked before each read, so no line is consumed after
	/// quitting.
	/// </summary>
	public static void Main () {
		Start ("logo");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	/// <summary>
	/// Registers every scene builder and then loads the named scene. Calling Start again overwrites
	/// the same four keys, which is how the tests relaunch.
	/// </summary>
	public static void Start (string scene) {
		Engine.scenes ["logo"] = () => {
			var logo = new GameObject ("Logo");
			logo.AddComponent<AudioOnStartup> ();
			var animation = logo.AddComponent<animationn> ();
			animation.MyAnimation_Stick = new GameObject ("Stick").AddComponent<Animation> ();
			animation.MyAnimation_Ball = new GameObject ("Ball").AddComponent<Animation> ();
			logo.AddComponent<StartAppBackPlugin> ();
		};
		Engine.scenes ["MainMenu"] = () => {
			var menu = new GameObject ("Menu");
			var script = menu.AddComponent<mainmenuscript> ();
			script.source = menu.AddComponent<AudioSource> ();
			menu.AddComponent<Demo> ();
			script.MainMenu = new GameObject ("MainMenu");
			// The initializer sets activeSelf directly, so these objects start hidden without
			// printing, unlike SetActive.
			script.PlaySelection = new GameObject ("PlaySelection") { activeSelf = false };
			script.MoreGames = new GameObject ("MoreGames");
			script.Share = new GameObject ("Share");
			script.SoundON = new GameObject ("SoundON");
			script.SoundOFF = new GameObject ("SoundOFF") { activeSelf = false };
			script.Quit = new GameObject ("Quit");
		};
		Engine.scenes ["levelselection"] = () => {
			var levels = new GameObject ("LevelSelection").AddComponent<LevelSelection> ();
			levels.LeftArrow = new GameObject ("LeftArrow");
			levels.RightArrow = new GameObject ("RightArrow");
			levels.back = new GameObject ("back");
			// Range(2, 7) yields 2 to 8, giving lock2 to lock8, with no lock for level 1.
			levels.images_lock = Enumerable.Range (2, 7).Select (level => new GameObject ("lock" + level)).ToArray ();
		};
		// The chained assignment makes "game" and "Arcade" share one builder.
		Engine.scenes ["game"] = Engine.scenes ["Arcade"] = () => {
			new GameObject ("Game").AddComponent<pause> ().pause_Dialogue = new GameObject ("pause_Dialogue") { activeSelf = false };
		};
		Engine.Load (scene);
	}

	/// <summary>
	/// Splits on spaces and drops empty words, so lines with fewer than two words are ignored, as
	/// is any unknown first word. For tap, the extra words are parsed as ints and passed as
	/// arguments, e.g. "tap Arcade 6" calls Arcade(6). For key, one frame runs with that key
	/// pressed. For wait, S times 10 is rounded to a count of 0.1 s frames: "wait 0.4" runs 4
	/// frames, "wait 3" runs 30, and "wait 0.04" runs none.
	/// </summary>
	public static void Command (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2)
			return;
		if (words [0] == "tap")
			Engine.Tap (words [1], words.Skip (2).Select (n => (object)int.Parse (n)).ToArray ());
		else if (words [0] == "key")
			Engine.Frame (Enum.Parse<KeyCode> (words [1]));
		else if (words [0] == "wait")
			for (int i = 0; i < Math.Round (double.Parse (words [1], CultureInfo.InvariantCulture) * 10); i++)
				Engine.Frame ();
	}
}
