// Stand-in for the Android plugins' singleton access (not rebuilt): the instance is made on first use,
// on an object kept across levels, and made anew on the next use once it is destroyed.
using UnityEngine;

public static class Singletone<T> where T : MonoBehaviour, new() {
	static T _instance;

	public static T instance {
		get {
			if (_instance == null || IsDestroyed) {
				GameObject o = new GameObject(typeof(T).Name);
				GameObject.scene.Remove(o);
				GameObject.kept.Add(o);
				_instance = o.AddComponent<T>();
			}
			return _instance;
		}
	}
	public static bool IsDestroyed {
		get { return _instance != null && _instance.gameObject.destroyed; }
	}
}
