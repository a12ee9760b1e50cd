// Stand-in for the Unity player that hosts the scripts: the scene, its frames, timers and levels,
// and the services the scripts call (Application, Time, Input, PlayerPrefs, Debug, Random). Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		static List<(double due, Object owner, Action act)> timers = new List<(double, Object, Action)>();
		static Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		static double now;
		internal static int next = -1;

		public static void AddLevel(int index, string name, Action build) {
			levels[index] = (name, build);
		}

		public static void Prefab(GameObject prefab) {
			foreach (GameObject g in prefab.Tree()) objects.Remove(g);
		}

		public static void Frame(float deltaTime) {
			if (next >= 0) Load();
			Time.deltaTime = deltaTime;
			now += deltaTime;
			foreach (MonoBehaviour b in Behaviours()) if (!b.awoke && b.gameObject.activeInHierarchy) { b.awoke = true; b.Call("Awake"); }
			foreach (MonoBehaviour b in Behaviours()) if (!b.started && b.gameObject.activeInHierarchy) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.gameObject.activeInHierarchy) b.Call("Update");
			var due = timers.Where(t => t.due <= now + 1e-4).ToList();
			timers.RemoveAll(due.Contains);
			foreach (var t in due) if (t.owner) t.act();
		}

		internal static void Later(float delay, Object owner, Action act) {
			timers.Add((now + delay, owner, act));
		}

		internal static GameObject[] Active() {
			return objects.Where(g => g.activeInHierarchy).ToArray();
		}

		static MonoBehaviour[] Behaviours() {
			return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}

		static void Load() {
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			timers.Clear();
			Application.loadedLevel = next;
			Application.loadedLevelName = levels[next].name;
			next = -1;
			levels[Application.loadedLevel].build();
		}
	}

	public static class Application {
		public static bool isPlaying = true;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index) {
			Engine.next = index;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Input {
		public static Dictionary<string, float> values = new Dictionary<string, float>();
		public static Vector3 acceleration;

		/// <summary>
		/// An axis never set in values reads 0 here, and GetButton reads the same table, whereas
		/// Unity throws for an axis or button that is not set up in its input settings.
		/// </summary>
		public static float GetAxis(string axisName) {
			return values.GetValueOrDefault(axisName);
		}

		public static bool GetButton(string buttonName) {
			return GetAxis(buttonName) != 0;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static float GetFloat(string key) => prefs.GetValueOrDefault(key) is float f ? f : 0;
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int i ? i : 0;
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
}
