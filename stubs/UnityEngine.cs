// Stand-in for the Unity engine: objects, scripts and the player loop, time, input, scenes,
// PlayerPrefs and Social, all in memory, with no rendering, physics or sound. Engine holds the few
// entry points that a program playing the game needs: it does the part that the editor's scenes do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Engine {
		/// Gives the builder of a scene by name (it makes the scene's objects), or null when the
		/// build has no such scene.
		public static Func<string, Action> SceneBuilder;
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static readonly Dictionary<string, object> Prefs = new Dictionary<string, object> ();
		public static bool Quitted;
		internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static float gameTime;
		internal static KeyCode? held;
		static bool inFrame;
		static string pending;

		public static void Reset () {
			Objects.Clear ();
			Prefs.Clear ();
			invokes.Clear ();
			Quitted = false;
			Time.timeScale = 1;
			Time.deltaTime = Time.realtimeSinceStartup = gameTime = 0;
			AudioListener.pause = false;
			Social.Active = new NoPlatform ();
			Application.loadedLevelName = null;
			pending = null;
		}

		/// Runs one frame that lasts the given seconds, with the key held during it and the input
		/// (a click) delivered after Start and before Update, as the engine does.
		public static void Frame (float seconds, KeyCode? key = null, Action input = null) {
			held = key;
			inFrame = true;
			Time.deltaTime = seconds * Time.timeScale;
			Time.realtimeSinceStartup += seconds;
			gameTime += Time.deltaTime;
			List<MonoBehaviour> scripts = Scripts ();
			foreach (var script in scripts.Where (s => s.Running && !s.started).ToList ()) {
				script.started = true;
				Call (script, "Start");
			}
			input?.Invoke ();
			foreach (var script in scripts)
				if (script.Running && script.started)
					Call (script, "Update");
			foreach (var due in invokes.Where (i => i.due <= gameTime).ToList ()) {
				invokes.Remove (due);
				Call (due.script, due.method);
			}
			held = null;
			inFrame = false;
			if (pending != null) {
				string scene = pending;
				pending = null;
				Load (scene);
			}
		}

		internal static void Load (string scene) {
			// A load asked for outside a frame is built at once, unlike Unity, where a scene load
			// never completes within the call.
			if (inFrame) {
				pending = scene;
				return;
			}
			Action build = SceneBuilder?.Invoke (scene);
			if (build == null) {
				Debug.LogError ("Scene '" + scene + "' is not in the build");
				return;
			}
			Objects.RemoveAll (o => !o.kept);
			invokes.Clear ();
			Application.loadedLevelName = scene;
			build ();
		}

		/// Awake for each script whose object is active in the hierarchy and that has not woken yet.
		internal static void Wake () {
			foreach (var script in Scripts ())
				if (!script.awoken && script.gameObject.activeInHierarchy) {
					script.awoken = true;
					Call (script, "Awake");
				}
		}

		static List<MonoBehaviour> Scripts () => Objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();

		internal static bool Call (object target, string method) {
			MethodInfo found = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try {
				found?.Invoke (target, null);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
			}
			return found != null;
		}

		class NoPlatform : ISocialPlatform, ILocalUser {
			public ILocalUser localUser => this;
			public bool authenticated => false;
			public void Authenticate (Action<bool> callback) => callback (false);
			public void ShowLeaderboardUI () { }
		}
	}

	public class Object {
		public static void DontDestroyOnLoad (GameObject target) => target.kept = true;
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			active = value;
			Engine.Wake ();
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			Engine.Wake ();
			return component;
		}

		public static GameObject Find (string name) => Engine.Objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public void SendMessage (string methodName) {
			bool received = false;
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ())
				received |= Engine.Call (script, methodName);
			if (!received)
				Debug.LogError ("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds the angles component by component and never wraps them, unlike Unity, which
		/// composes the rotation as a quaternion and keeps eulerAngles within 0 to 360.
		/// </summary>
		public void Rotate (Vector3 eulers) =>
			eulerAngles = new Vector3 (eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool awoken, started;
		internal bool Running => enabled && gameObject.activeInHierarchy;

		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Engine.gameTime + time));
	}

	public class Rigidbody : Component {
		/// <summary>
		/// Nothing reads this velocity, so the body never moves, unlike Unity, whose physics moves
		/// it each step.
		/// </summary>
		public Vector3 velocity;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);
		public override string ToString () => "(" + x + ", " + y + ", " + z + ")";
	}

	public static class Time {
		public static float deltaTime, timeScale = 1, realtimeSinceStartup;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKey (KeyCode key) => Engine.held == key;
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) => Engine.Load (name);
		/// <summary>
		/// Prints the URL and opens nothing, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("Open URL: " + url);
		public static void Quit () => Engine.Quitted = true;
	}

	public static class PlayerPrefs {
		public static void SetString (string key, string value) => Engine.Prefs[key] = value;
		public static string GetString (string key) => Engine.Prefs.TryGetValue (key, out object value) ? value as string ?? "" : "";
		public static void SetInt (string key, int value) => Engine.Prefs[key] = value;
		public static int GetInt (string key, int defaultValue = 0) => Engine.Prefs.TryGetValue (key, out object value) && value is int number ? number : defaultValue;
		public static void SetFloat (string key, float value) => Engine.Prefs[key] = value;
	}

	public static class Debug {
		public static void Log (object message) => Console.Error.WriteLine (message);
		public static void LogError (object message) => Console.Error.WriteLine ("Error: " + message);
	}

	public class WaitForSeconds {
		/// <summary>
		/// The seconds are ignored and no coroutines run, unlike Unity, where yielding this
		/// suspends a coroutine for that long.
		/// </summary>
		public WaitForSeconds (float seconds) { }
	}

	public class SerializeField : Attribute { }

	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser => Active.localUser;
		public static void ShowLeaderboardUI () => Active.ShowLeaderboardUI ();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component {
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager {
		public static void LoadScene (string sceneName) => Engine.Load (sceneName);
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ShowLeaderboardUI ();
	}

	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}
}
