// Stand-in for the Unity engine (not rebuilt): the few members that src/ and the example call.
// The scene is a flat list of objects; what the engine does each frame is the example's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }
	}

	public class GameObject {
		// The loaded scene's objects, and those kept across levels (the singletons).
		internal static List<GameObject> scene = new List<GameObject>(), kept = new List<GameObject>();
		internal bool destroyed;
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string name;
		public bool activeSelf { get; private set; }

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			scene.Add(this);
		}
		public void SetActive(bool value) {
			activeSelf = value;
		}
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		// Calls the method, public or not, on each component that has it.
		public void SendMessage(string method, object value) {
			foreach (MonoBehaviour component in components) {
				MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (m != null)
					m.Invoke(component, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
		internal static void Destroy(List<GameObject> objects) {
			foreach (GameObject o in objects.ToArray()) {
				o.SendMessage("OnDestroy", null);
				o.destroyed = true;
			}
			objects.Clear();
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
		// The level's scene is not in the project: the current one ends and nothing takes its place.
		public static void LoadLevel(string name) {
			GameObject.Destroy(GameObject.scene);
			loadedLevelName = name;
		}
	}

	// Kept as key=value lines in PlayerPrefs.txt in the working directory.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static string Get(string key) {
			if (prefs == null) {
				prefs = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file)) {
						int i = line.IndexOf('=');
						if (i > 0)
							prefs[line.Substring(0, i)] = line.Substring(i + 1);
					}
			}
			string value;
			prefs.TryGetValue(key, out value);
			return value;
		}
		public static int GetInt(string key, int defaultValue) {
			string value = Get(key);
			return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
		}
		public static float GetFloat(string key, float defaultValue) {
			string value = Get(key);
			return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
		}
		public static void SetInt(string key, int value) {
			Get(key);
			prefs[key] = value.ToString(CultureInfo.InvariantCulture);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pref in prefs)
				lines.Add(pref.Key + "=" + pref.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
