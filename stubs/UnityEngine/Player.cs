// Stand-in for the Unity player (a host program, not rebuilt): the scene, its frame loop, level
// loading, saved preferences, the log and the device's activity indicator.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// The frame loop, for the start and the tests (not part of Unity's API). Each frame: Awake for
	/// scripts first seen on active objects, then Start for enabled ones, then Update, then due Invoke calls.
	/// </summary>
	public static class Player {
		/// <summary>
		/// Builders of the levels that Application.LoadLevel loads, by level name.
		/// </summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Tuple<double, MonoBehaviour, string>> invokes = new List<Tuple<double, MonoBehaviour, string>>();
		static double time;

		public static void Run(float seconds) {
			for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--) {
				Step(1f / 60);
			}
		}

		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> scripts = scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.awoken)) {
				if (Live(script)) {
					script.awoken = true;
					script.Call("Awake", null);
				}
			}
			foreach (MonoBehaviour script in scripts.Where(s => s.awoken && !s.started)) {
				if (script.enabled && Live(script)) {
					script.started = true;
					script.Call("Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts.Where(s => s.started)) {
				if (script.enabled && Live(script)) {
					script.Call("Update", null);
				}
			}
			time += deltaTime;
			foreach (var call in invokes.Where(c => c.Item1 <= time + 1e-6).OrderBy(c => c.Item1).ToList()) {
				invokes.Remove(call);
				if (scene.Contains(call.Item2.gameObject)) {
					call.Item2.Call(call.Item3, null);
				}
			}
		}

		/// <summary>
		/// Empties the scene, the pending Invoke calls and the saved preferences.
		/// </summary>
		public static void Reset() {
			scene.Clear();
			invokes.Clear();
			PlayerPrefs.prefs.Clear();
		}

		internal static void Schedule(MonoBehaviour script, string methodName, float delay) {
			invokes.Add(Tuple.Create(time + delay, script, methodName));
		}

		static bool Live(MonoBehaviour script) {
			return script.gameObject.activeSelf && scene.Contains(script.gameObject);
		}
	}

	/// <summary>
	/// Frame timing.
	/// </summary>
	public static class Time {
		public static float deltaTime;
	}

	/// <summary>
	/// The log, written to standard output.
	/// </summary>
	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Saved preferences, kept in memory.
	/// </summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static bool HasKey(string key) {
			return prefs.ContainsKey(key);
		}

		public static int GetInt(string key) {
			int value;
			prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}
	}

	/// <summary>
	/// Level loading.
	/// </summary>
	public static class Application {
		public static string loadedLevelName;

		/// <summary>
		/// Removes every object not kept by DontDestroyOnLoad, then builds the level (a level with no
		/// builder loads empty).
		/// </summary>
		public static void LoadLevel(string name) {
			Player.scene.RemoveAll(g => !g.kept);
			loadedLevelName = name;
			Debug.Log("Level loaded: " + name);
			Action build;
			if (Player.levels.TryGetValue(name, out build)) {
				build();
			}
		}
	}

	/// <summary>
	/// The device's activity indicator (a device, not rebuilt): it logs that the spinner runs.
	/// </summary>
	public static class Handheld {
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) {
			Handheld.style = style;
		}

		public static void StartActivityIndicator() {
			Debug.Log("Activity indicator running (" + style + ")");
		}
	}

	/// <summary>
	/// Android spinner styles.
	/// </summary>
	public enum AndroidActivityIndicatorStyle {
		Large
	}
}
