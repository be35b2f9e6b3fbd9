// Stand-in for the Unity engine (UnityEngine): only the members the game calls, plus what the
// example needs to play the engine's part. No rendering, physics or scene files; no hierarchy
// (activeInHierarchy is activeSelf). Engine.cs holds the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			// Unlike Unity, the object is only deactivated and its behaviours dropped from the
			// frame loop; it still exists and does not compare equal to null.
			if (go != null) {
				go.SetActive(false);
				go.components.ForEach(c => Engine.behaviours.Remove(c as MonoBehaviour));
			}
		}

		public static void DontDestroyOnLoad(Object obj) { }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform;

		public GameObject(string _name)
		{
			name = _name;
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active; } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { name = name };
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) {
				Engine.behaviours.Add(c as MonoBehaviour);
				// Awake runs here even on an inactive object, whereas Unity waits until the object
				// is first activated.
				Engine.Call(c, "Awake");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Due on the next frame, whatever the delay.
		public void Invoke(string methodName, float time) { Engine.invokes.Add(() => Engine.Call(this, methodName)); }
		public void StartCoroutine(IEnumerator routine) { Engine.coroutines.Add(routine); }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite : Object { }
	public class Material : Object { }
	public class AudioClip : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color;
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1.0f;
	}

	public class Animator : Component
	{
		public float speed = 1.0f;
		public string state { get; private set; }
		public void Play(string stateName) { state = stateName; }
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("[sound] " + clip.name); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) ? (string)v : ""; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("ERROR: " + message); }
	}

	public static class Time
	{
		public static float timeScale = 1.0f;
	}

	public static class Application
	{
		// The Assets folder copied beside the build.
		public static string dataPath = Path.Combine(AppContext.BaseDirectory, "Assets");
	}

	// Reads a file. The Android package's assets (jar:file://<dataPath>!/assets/<name>) are StreamingAssets.
	public class WWW
	{
		public string text = "";
		public string error;

		public WWW(string url)
		{
			string path = url.Replace("jar:file://", "").Replace("!/assets/", "/StreamingAssets/");
			if (File.Exists(path)) {
				text = File.ReadAllText(path);
			} else {
				error = "404 Not Found: " + url;
			}
		}
	}

	public static class JsonUtility
	{
		/// <summary>
		/// Newtonsoft also fills properties and dictionaries, which Unity's JsonUtility leaves
		/// empty.
		/// </summary>
		public static T FromJson<T>(string json) { return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json); }
	}

	public static class Resources
	{
		// Assets/Resources/<path>.*
		public static T Load<T>(string path) where T : Object
		{
			string[] files = Directory.GetFiles(Path.Combine(Application.dataPath, "Resources"), path + ".*");
			// Any matching file is read as a TextAsset, so asking for another type gives null,
			// where Unity would load that asset type.
			return files.Length == 0 ? null : new TextAsset { name = path, text = File.ReadAllText(files[0]) } as T;
		}
	}

	// Sign-in service: logs what it is given and answers not signed in.
	public static class Social
	{
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("[Social] ReportScore " + score + " to " + board + ": not signed in");
			callback(false);
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName) { Debug.Log("[Analytics] " + customEventName); }
	}
}

namespace UnityEngine.UI
{
	// The game names the namespace but uses none of its types: this one only makes it exist.
	class Graphic { }
}
