// Stand-in for the Unity engine (not Unity's code): immediate-mode GUI and web requests. Each label,
// button and drawn texture adds a line to GUI.drawn; a button returns true once when the host has
// set GUI.click to its text or its texture's name.
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine {
	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public FontStyle fontStyle;
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
	}

	public class GUILayoutOption {
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
		public static Color color;
		public static List<string> drawn = new List<string>();
		public static string click;

		public static void Label(Rect position, string text) {
			drawn.Add(text);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			drawn.Add(text);
		}

		public static void DrawTexture(Rect position, Texture image) {
			drawn.Add(image == null ? "" : image.name);
		}

		internal static bool Button(string content) {
			drawn.Add(content);
			if (click != content) {
				return false;
			}
			click = null;
			return true;
		}
	}

	public static class GUILayout {
		public static void BeginArea(Rect screenRect) {
		}

		public static void EndArea() {
		}

		public static bool Button(string text, params GUILayoutOption[] options) {
			return GUI.Button(text);
		}

		public static bool Button(Texture image, params GUILayoutOption[] options) {
			return GUI.Button(image == null ? "" : image.name);
		}

		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) {
			return GUI.Button(text);
		}

		public static void Label(string text) {
			GUI.drawn.Add(text);
		}

		public static GUILayoutOption Width(float width) {
			return new GUILayoutOption();
		}

		public static GUILayoutOption Height(float height) {
			return new GUILayoutOption();
		}
	}

	// A real HTTP GET, done by the time the object is made.
	public class WWW {
		static HttpClient client = new HttpClient();
		public string text;
		public string error;

		public WWW(string url) {
			try {
				text = client.GetStringAsync(url).Result;
			} catch (System.Exception e) {
				error = e.GetBaseException().Message;
			}
		}
	}
}
