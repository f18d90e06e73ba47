// Stand-in for the Unity engine: only the members that src/ calls, and a plain frame loop (scenes
// loaded by name, Awake, Start and Update, Invoke timers). Each effect prints one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI {}

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Animation : Component {
		public void Play (string animation) {
			Console.WriteLine ("animation " + animation + " plays");
		}
	}

	public class AudioSource : Component {
		public void Play () {
			Console.WriteLine ("music plays");
		}

		public void Stop () {
			Console.WriteLine ("music stops");
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time) {
			Engine.timers.Add ((this, methodName, Engine.time + time));
		}

		internal void Send (string method) {
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}

		public void SetActive (bool value) {
			if (value != activeSelf)
				Console.WriteLine (name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	/// <summary>
	/// Ints kept in one plain file in the working folder, so a later launch sees what an earlier one
	/// saved; deleting the file is a fresh install.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read () {
			return File.Exists (file) ? File.ReadAllLines (file).Select (line => line.Split ('=')).ToDictionary (pair => pair [0], pair => int.Parse (pair [1])) : new Dictionary<string, int> ();
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return Read ().TryGetValue (key, out var value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			var prefs = Read ();
			prefs [key] = value;
			File.WriteAllLines (file, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.key == key;
		}

		public static bool GetKeyUp (KeyCode key) {
			return Engine.key == key;
		}
	}

	public static class Application {
		public static void LoadLevel (string name) {
			Engine.next = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}

		public static void Quit () {
			Console.WriteLine ("application quits");
			Engine.quit = true;
		}
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// The engine's own part: scenes by name, the frame loop and button taps. Not a Unity type.
	/// </summary>
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour behaviour, string method, double due)> timers = new List<(MonoBehaviour, string, double)> ();
		internal static double time;
		internal static string next;
		internal static KeyCode? key;
		public static bool quit;

		static List<MonoBehaviour> Behaviours () {
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		public static void Load (string scene) {
			Console.WriteLine ("scene " + scene + " loaded");
			objects.Clear ();
			timers.Clear ();
			scenes [scene] ();
			foreach (var behaviour in Behaviours ())
				behaviour.Send ("Awake");
		}

		/// <summary>
		/// One frame of 0.1 s: Start once per behaviour, Update, due Invoke timers, then a scene that
		/// LoadLevel asked for.
		/// </summary>
		public static void Frame (KeyCode? pressed = null) {
			key = pressed;
			foreach (var behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Send ("Start");
			}
			foreach (var behaviour in Behaviours ())
				behaviour.Send ("Update");
			key = null;
			time += 0.1 * Time.timeScale;
			foreach (var timer in timers.Where (t => t.due <= time + 1e-6).ToList ()) {
				timers.Remove (timer);
				timer.behaviour.Send (timer.method);
			}
			if (next != null) {
				var scene = next;
				next = null;
				Load (scene);
			}
		}

		/// <summary>
		/// A button press: calls the public method of the scene's behaviour that has it, then runs a frame.
		/// </summary>
		public static void Tap (string method, params object[] args) {
			var behaviour = Behaviours ().First (b => b.GetType ().GetMethod (method) != null);
			behaviour.GetType ().GetMethod (method).Invoke (behaviour, args);
			Frame ();
		}
	}
}
