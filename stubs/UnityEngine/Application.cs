// Stand-in for the Unity engine (UnityEngine): the application, time, input, screen, GUI and saved preferences.
// The player (player/) sets what a device would: the platform, the language, the key pressed, the GUI button clicked.
using System.Collections.Generic;

namespace UnityEngine {
	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum SystemLanguage { English, Chinese }
	public enum KeyCode { None, Escape }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static bool isEditor { get { return false; } }
		// The scene asked for last; the player loads it at the end of the frame.
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
	}

	public static class Time {
		public static float time;
		/// <summary>
		/// Fixed at 0.125 s a frame; Unity measures each frame.
		/// </summary>
		public static float deltaTime = 0.125f;
	}

	public static class Input {
		public static KeyCode keyDown;
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class GUI {
		public static string clicked;
		public static bool Button(Rect position, string text) { return text == clicked; }
	}

	public static class PlayerPrefs {
		private static Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Memory only; Unity saves these to disk.
		/// </summary>
		public static int GetInt(string key, int defaultValue = 0) { int value; return ints.TryGetValue(key, out value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}
}
