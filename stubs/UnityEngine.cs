// A stand-in for the Unity engine, which is not to be had here: only the members that the scripts call,
// and the engine's frame loop (class Engine) that the host drives. What a phone would show or do is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	}

	public struct Color {
		public float r, g, b;
		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
		public static Color green => new Color(0, 1, 0);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
		public static Color red => new Color(1, 0, 0);
		public override string ToString () =>
			Equals(green) ? "green" : Equals(yellow) ? "yellow" : Equals(red) ? "red" : $"RGB({r}, {g}, {b})";
	}

	public class Transform {
		public Transform parent;
		public Vector3 eulerAngles;
		Vector3 localPosition;
		// A child follows its parent: its position is the parent's plus its own offset.
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Call(component, "OnEnable");
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();

		internal void RemoveComponent (Component component) => components.Remove(component);
	}

	public class Component {
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		public static void print (object message) => Debug.Log(message);
	}

	public class GUIText : Behaviour {
		public string text = string.Empty;
	}

	public class GUITexture : Behaviour { }

	public class SpriteRenderer : Component {
		public Color color = new Color(1, 1, 1);
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public class TextAsset {
		public string text { get; }
		public TextAsset (string text) { this.text = text; }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static bool GetKey (KeyCode key) => Engine.heldKey == key;
	}

	public static class Time {
		public static float timeSinceLevelLoad => Engine.frames * Engine.FrameTime;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class Mathf {
		public static int Max (int a, int b) => Math.Max(a, b);
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	/// <summary>Values stored by key, kept in memory while the program runs; 0 and "" when unset.</summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt (string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt (string key, int value) => values[key] = value;
		public static string GetString (string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString (string key, string value) => values[key] = value;
	}

	public static class Application {
		public static int loadedLevel => Engine.level;
		public static void LoadLevel (string name) => LoadLevel(Engine.scenes.FindIndex(s => s.name == name));
		public static void LoadLevel (int index) => Engine.pendingLevel = index;
		public static void OpenURL (string url) => Console.WriteLine("OpenURL " + url);
		public static void Quit () {
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
	}

	/// <summary>
	/// The engine's loop. It calls the scripts' own methods by name: OnEnable when a component is added,
	/// Start once before its first frame, then FixedUpdate and Update every frame, OnDisable when its
	/// scene is left, OnMouseUpAsButton on a click. A frame is 0.02 s of game time and does not wait.
	/// </summary>
	public static class Engine {
		public const float FrameTime = 0.02f;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static int frames;
		internal static int? pendingLevel;
		public static int level;
		public static bool quit;
		public static KeyCode heldKey;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static string SceneName => scenes[level].name;

		/// <summary>Registers the scenes in build order with the builders that make their objects, and loads the first.</summary>
		public static void Start (params (string name, Action build)[] buildOrder) {
			scenes = buildOrder.ToList();
			PlayerPrefs.values.Clear();
			quit = false;
			heldKey = KeyCode.None;
			objects.Clear();
			Load(0);
		}

		public static void Frame () {
			StartNew();
			foreach (var component in AllComponents())
				Call(component, "FixedUpdate");
			foreach (var component in AllComponents())
				Call(component, "Update");
			if (pendingLevel is int next)
				Load(next);
			else
				frames++;
		}

		/// <summary>A click on the object: its scripts' OnMouseUpAsButton.</summary>
		public static void Click (GameObject target) {
			foreach (var component in target.components.ToList())
				Call(component, "OnMouseUpAsButton");
		}

		static void Load (int index) {
			foreach (var component in AllComponents())
				Call(component, "OnDisable");
			objects.Clear();
			pendingLevel = null;
			frames = 0;
			level = index;
			scenes[index].build();
			StartNew();
		}

		/// <summary>Start, once, for each component that has not had its first frame.</summary>
		static void StartNew () {
			foreach (var component in AllComponents().Where(c => !c.started)) {
				component.started = true;
				Call(component, "Start");
			}
		}

		static List<Component> AllComponents () => objects.SelectMany(o => o.components).ToList();

		internal static void Call (Component component, string name) {
			var key = (component.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null && component.gameObject.components.Contains(component))
				method.Invoke(component, null);
		}
	}
}
