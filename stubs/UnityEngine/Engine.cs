// Stand-in for the Unity engine, which can't be had here: its frame loop, time, input, saved
// preferences and application calls. The host builds a scene, sets the input and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float resumeAt;
		}

		// One frame: Start once before a script's first Update, then Update and OnGUI of the
		// scripts on active objects, then the coroutines that are due.
		public static void Frame (float seconds) {
			Time.frameCount++;
			Time.time += seconds * Time.timeScale;
			foreach (MonoBehaviour script in Scripts()) {
				if (!script.started) {
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (string method in new[] { "Update", "OnGUI" }) {
				foreach (MonoBehaviour script in Scripts()) {
					if (script.started) {
						Call(script, method);
					}
				}
			}
			foreach (Routine routine in routines.ToArray()) {
				if (routine.frame < Time.frameCount && Time.time >= routine.resumeAt) {
					Step(routine);
				}
			}
			ClearInput();
		}

		// Empties the scene, time, input and PlayerPrefs for a fresh start.
		public static void Reset () {
			scene.Clear();
			routines.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Time.frameCount = 0;
			ClearInput();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = null;
			Application.loadedLevel = 0;
			Application.openedURL = null;
			Application.quit = false;
		}

		static void ClearInput () {
			Input.touches = new Touch[0];
			Input.mouseButtonDown = false;
			Input.mouseButtonUp = false;
		}

		static List<MonoBehaviour> Scripts () {
			return scene.Where(gameObject => gameObject.active).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Awake (GameObject gameObject) {
			if (!gameObject.active) {
				return;
			}
			foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList()) {
				if (!script.awoken) {
					script.awoken = true;
					Call(script, "Awake");
				}
			}
		}

		// An exception thrown by a script is written to the log and the frame goes on.
		internal static void Call (MonoBehaviour script, string method, params object[] args) {
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null || info.GetParameters().Length != args.Length) {
				return;
			}
			try {
				info.Invoke(script, args);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + script.GetType().Name + "." + method);
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Step(new Routine { owner = owner, body = body });
		}

		static void Step (Routine routine) {
			routines.Remove(routine);
			if (!routine.owner || !routine.body.MoveNext()) {
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = Time.frameCount;
			routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// Time.time is scaled time: it grows by the frame's seconds times timeScale.
	public static class Time {
		public static float time;
		public static float timeScale = 1;
		public static int frameCount;
	}

	// The host sets the frame's touches and mouse state; they are cleared after the frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static bool mouseButtonDown;
		public static bool mouseButtonUp;
		public static Vector3 mousePosition;

		public static int touchCount {
			get { return touches.Length; }
		}

		// Throws for an index past touchCount, as the engine does.
		public static Touch GetTouch (int index) {
			return touches[index];
		}

		public static bool GetMouseButtonDown (int button) {
			return mouseButtonDown;
		}

		public static bool GetMouseButtonUp (int button) {
			return mouseButtonUp;
		}
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	// No scene is written, so a level asked for is logged and recorded, not loaded.
	public static class Application {
		public static string loadedLevelName;
		public static int loadedLevel;
		public static string openedURL;
		public static bool quit;

		public static void LoadLevel (string name) {
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
		}

		public static void LoadLevel (int index) {
			Debug.Log("LoadLevel " + index);
			loadedLevel = index;
		}

		public static void OpenURL (string url) {
			Debug.Log("OpenURL " + url);
			openedURL = url;
		}

		public static void Quit () {
			Debug.Log("Quit");
			quit = true;
		}
	}

	// Kept in memory only.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt (string key) {
			return Get(key, 0);
		}

		public static float GetFloat (string key, float defaultValue = 0f) {
			return Get(key, defaultValue);
		}

		public static string GetString (string key) {
			return Get(key, "");
		}

		static T Get<T> (string key, T fallback) {
			object value;
			return prefs.TryGetValue(key, out value) && value is T ? (T) value : fallback;
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}

		public static void SetFloat (string key, float value) {
			prefs[key] = value;
		}

		public static void SetString (string key, string value) {
			prefs[key] = value;
		}

		public static bool HasKey (string key) {
			return prefs.ContainsKey(key);
		}

		public static void DeleteAll () {
			prefs.Clear();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float Range (float min, float max) {
			return min + (float) random.NextDouble() * (max - min);
		}
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public static class GUI {
		// True in the frame in which the mouse button went up inside the rect.
		public static bool Button (Rect position, string text) {
			Vector3 mouse = Input.mousePosition;
			return Input.mouseButtonUp && mouse.x >= position.x && mouse.x <= position.x + position.width
				&& mouse.y >= position.y && mouse.y <= position.y + position.height;
		}
	}
}
