// Stand-in for Unity's runtime services: Time, Input, Screen, Application, Resources,
// PlayerPrefs, Debug, Handheld and SceneManager. What a player would see, hear or feel is printed
// one line each through Debug.Log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None, Escape, C }

	public static class Input
	{
		internal static bool down, up;
		public static Vector3 mousePosition { get { return Engine.pointer; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && Engine.wasHeld; }
		public static bool GetKeyDown(KeyCode key) { return Engine.keysNow.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 720;
		public static int height { get; private set; } = 1280;
		/// <summary>
		/// The new size takes effect at once in this stub, while Unity applies a resolution change
		/// only when the current frame ends.
		/// </summary>
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public enum RuntimePlatform { WindowsEditor, Android }
	public enum SystemLanguage { English, Korean }

	public static class Application
	{
		/// <summary>
		/// This is always Android here, whereas Unity reports the platform the game is actually
		/// running on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage
		{
			// The language comes from the LANG environment variable, so "ko_KR.UTF-8" gives Korean
			// and anything else, or no variable at all, gives English. Unity reads the device's
			// language instead.
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ko") ? SystemLanguage.Korean : SystemLanguage.English; }
		}
		public static string loadedLevelName { get { return Engine.loadedScene; } }
		public static void Quit() { Engine.Quit(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Vibrate"); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		// A blank placeholder of the asked type, named after the path's last part; the same each time.
		public static Object Load(string path, Type type)
		{
			string key = type.FullName + ":" + path;
			Object o;
			if (!loaded.TryGetValue(key, out o))
			{
				o = (Object)Activator.CreateInstance(type);
				o.name = path.Substring(path.LastIndexOf('/') + 1);
				loaded[key] = o;
			}
			return o;
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
	}

	// Kept in a plain text file (PLAYERPREFS_FILE, else playerprefs.txt), one "key<TAB>value" a line.
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (file != Path)
				{
					file = Path;
					values = File.Exists(file)
						? File.ReadAllLines(file).Where(l => l.Contains('\t')).ToDictionary(l => l.Split('\t')[0], l => l.Split('\t')[1])
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
		}
		/// <summary>
		/// Every SetInt writes the whole file at once, while Unity keeps changes in memory until
		/// Save is called or the application quits.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); Save(); }
		public static void Save() { File.WriteAllLines(Path, Values.Select(p => p.Key + "\t" + p.Value)); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string name) { Engine.Load(name); }
		public static AsyncOperation LoadSceneAsync(string name)
		{
			// Progress is 0.9 from the start here. In Unity it rises as the scene loads and stays
			// at 0.9 only while allowSceneActivation is false.
			AsyncOperation op = new AsyncOperation { sceneName = name, progress = 0.9f };
			Engine.pendingScene = null;
			Engine.pendingAsync = op;
			return op;
		}
	}
}

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal string sceneName;
		public bool allowSceneActivation = true;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}
}
