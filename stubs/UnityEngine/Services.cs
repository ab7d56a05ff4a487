// Stand-in for Unity's engine (not Unity): Time, Input, Application, Screen, PlayerPrefs, Resources, Debug, Gizmos and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = value; } }
		public static float fixedDeltaTime { get { return Engine.fixedDeltaTime; } set { Engine.fixedDeltaTime = value; } }
		internal static float unscaledTime { get { return (float)Engine.unscaledTime; } }
	}

	public enum KeyCode { Escape = 27, Alpha3 = 51, Alpha4 = 52, A = 97, D = 100, F = 102 }

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
		public Vector2 position { get; internal set; }
	}

	// Set by Engine.PressKey / Engine.Tap for the next frame.
	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static int mouseButton;
		internal static Vector3 mousePos;
		internal static Touch[] touchList = new Touch[0];

		internal static void Clear()
		{
			held.Clear(); down.Clear(); up.Clear();
			mouseHeld = mouseDown = mouseUp = false;
			mousePos = Vector3.zero;
			touchList = new Touch[0];
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		/// <summary>
		/// Only one button is tracked at a time, so any other index gives false, where Unity tracks
		/// each button.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == mouseButton && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == mouseButton && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == mouseButton && mouseUp; }
		public static Vector3 mousePosition { get { return mousePos; } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }
	}

	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public enum SystemLanguage { Chinese = 6, English = 10 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name) { Engine.QueueLoad(name, false, null); }
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.scenes.Count) { Engine.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings."); return; }
			Engine.QueueLoad(Engine.scenes[index].Key, false, null);
		}
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.QueueLoad(levelName, false, op);
			return op;
		}
		public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.QueueLoad(levelName, true, op);
			return op;
		}

		public static void Quit() { Engine.QuitRequested = true; Engine.Log("Application.Quit"); }

		public static string dataPath { get { return System.IO.Directory.CreateDirectory(Engine.DataPath).FullName; } }
		public static string persistentDataPath { get { return System.IO.Directory.CreateDirectory(Engine.PersistentDataPath).FullName; } }
		/// <summary>
		/// Always Android, whatever the host, where Unity reports the platform it runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return Engine.SystemLanguage; } }
	}

	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

	public static class Screen
	{
		/// <summary>
		/// A fixed 960 by 640 screen unless the engine sets it, rather than the real display size.
		/// </summary>
		public static int width { get; internal set; } = 960;
		public static int height { get; internal set; } = 640;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;

		internal static void Reset()
		{
			width = 960; height = 640; orientation = ScreenOrientation.LandscapeLeft;
			autorotateToPortrait = autorotateToPortraitUpsideDown = false;
			autorotateToLandscapeLeft = autorotateToLandscapeRight = true;
		}
	}

	// Kept in a JSON file under Engine.PersistentDataPath, written on every change.
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Engine.PersistentDataPath, "PlayerPrefs.json"); } }

		static Store Data
		{
			get
			{
				if (store == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					store = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedFrom)) ?? new Store() : new Store();
				}
				return store;
			}
		}

		static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
		}

		internal static void Forget() { store = null; loadedFrom = null; }

		public static int GetInt(string key) { int v; return Data.ints.TryGetValue(key, out v) ? v : 0; }
		public static string GetString(string key) { string v; return Data.strings.TryGetValue(key, out v) ? v : ""; }
		public static void SetInt(string key, int value) { Data.strings.Remove(key); Data.ints[key] = value; Save(); }
		public static void SetString(string key, string value) { Data.ints.Remove(key); Data.strings[key] = value; Save(); }
		public static bool HasKey(string key) { return Data.ints.ContainsKey(key) || Data.strings.ContainsKey(key); }
		public static void DeleteKey(string key) { Data.ints.Remove(key); Data.strings.Remove(key); Save(); }
	}

	// Serves the placeholder files under Engine.ResourcesPath: "path.*", any extension.
	public static class Resources
	{
		internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly string[] audio = { ".wav", ".mp3", ".ogg", ".aif", ".aiff" };
		static readonly string[] image = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".gif" };

		public static Object Load(string path)
		{
			Object o;
			if (cache.TryGetValue(path, out o) && o) return o;
			string dir = Path.Combine(Engine.ResourcesPath, Path.GetDirectoryName(path) ?? "");
			string leaf = Path.GetFileName(path);
			if (!Directory.Exists(dir)) return null;
			string file = Directory.GetFiles(dir, leaf + ".*").OrderBy(f => f, StringComparer.Ordinal)
				.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == leaf);
			if (file == null) return null;
			string ext = Path.GetExtension(file).ToLowerInvariant();
			byte[] bytes = File.ReadAllBytes(file);
			// Any path starting with Sound/ becomes an AudioClip whatever the file's type, with
			// just a name and length set.
			if (audio.Contains(ext) || path.StartsWith("Sound/")) o = new AudioClip { name = leaf, length = WavLength(bytes) };
			else if (image.Contains(ext))
			{
				bool png = bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
				// Only a PNG's header width and height are read; other images become 4 by 4
				// textures, and no pixels are read from the file.
				o = png ? new Texture2D(BE(bytes, 16), BE(bytes, 20)) : new Texture2D(4, 4);
				o.name = leaf;
			}
			else o = new Object { name = leaf };
			cache[path] = o;
			return o;
		}

		/// <summary>
		/// Frees nothing here.
		/// </summary>
		public static void UnloadUnusedAssets() { }

		static int BE(byte[] b, int i) { return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3]; }

		// The data size over the byte rate of a RIFF/WAVE file; 1 s when it is not one.
		static float WavLength(byte[] b)
		{
			if (b.Length < 12 || System.Text.Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || System.Text.Encoding.ASCII.GetString(b, 8, 4) != "WAVE") return 1f;
			int byteRate = 0;
			for (int i = 12; i + 8 <= b.Length;)
			{
				string id = System.Text.Encoding.ASCII.GetString(b, i, 4);
				int size = BitConverter.ToInt32(b, i + 4);
				if (id == "fmt " && i + 20 <= b.Length) byteRate = BitConverter.ToInt32(b, i + 16);
				if (id == "data") return byteRate > 0 ? (float)size / byteRate : 1f;
				if (size < 0) break;
				i += 8 + size + (size & 1);
			}
			return 1f;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		/// <summary>
		/// Draws nothing here; Unity draws these in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public readonly string menuItem;
		public ContextMenu(string itemName) { menuItem = itemName; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
