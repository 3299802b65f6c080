// Stand-in for the Unity engine (not Unity's code): input, time, screen, the application, the log
// and PlayerPrefs. The host sets the input, time and screen values.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static KeyCode keyDown;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static float GetAxis(string axisName) {
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetKeyDown(KeyCode key) {
			// True on every frame while the host leaves keyDown at that key, unlike Unity, where
			// GetKeyDown is true only in the frame the key goes down.
			return key == keyDown;
		}
	}

	public static class Time {
		public static float deltaTime = 0.02f;
		public static float timeScale = 1;
		static System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel(string name) {
			// Only the name is kept and logged; unlike Unity, no scene is loaded.
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}

		public static void Quit() {
			quitRequested = true;
			Debug.Log("Quit");
		}

		public static void OpenURL(string url) {
			openedURL = url;
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	// Kept in memory for the length of a run.
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}
}
