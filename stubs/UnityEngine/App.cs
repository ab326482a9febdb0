// Stand-in for Unity's application services: Application, Debug, Time, Input, Screen and PlayerPrefs.
// Input and the loaded scene are set by the host; OpenURL and Quit print what they would do.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		English = 10,
		Russian = 30,
		Ukrainian = 39,
	}

	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4,
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback logCallback;

		public static string loadedLevelName { get; internal set; }

		/// <summary>From LANG: ru* Russian, uk* Ukrainian, else English.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
				if (lang.StartsWith("ru")) return SystemLanguage.Russian;
				if (lang.StartsWith("uk")) return SystemLanguage.Ukrainian;
				return SystemLanguage.English;
			}
		}

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(string name) { EngineHost.pendingLevel = name; }

		public static void OpenURL(string url) { EngineHost.Output("open: " + url); }

		public static void Quit()
		{
			EngineHost.Output("quit");
			EngineHost.QuitRequested = true;
		}

		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			EngineHost.Output("log: " + text);
			if (Application.logCallback != null) Application.logCallback(text, "", LogType.Log);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	/// <summary>Mouse button 0 and keys, set by the host for one frame.</summary>
	public static class Input
	{
		internal static bool held, down, up;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	/// <summary>Int keys; the host loads and saves them in a file.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }

		internal static void Load(string path)
		{
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.LastIndexOf('=');
				int v;
				if (eq > 0 && int.TryParse(line.Substring(eq + 1), out v)) values[line.Substring(0, eq)] = v;
			}
		}

		internal static void Save(string path)
		{
			var lines = new List<string>();
			foreach (var pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(path, lines);
		}
	}
}
