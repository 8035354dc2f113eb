// The start: does what Unity and the phone do for this game and no more. It registers the scene
// builders, loads "Logo", then takes a player's typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	/// <summary>
	/// Holds the objects that were switched off when the current scene finished loading. Show lists
	/// those that are now active as "open".
	/// </summary>
	static readonly List<GameObject> builtOff = new List<GameObject>();

	public static void Main()
	{
		Start();
		string line;
		// The loop ends when input runs out, when the game quits, or when Do returns false.
		while (!Engine.Quitted && (line = Console.ReadLine()) != null)
			if (!Do(line)) break;
	}

	public static void Start()
	{
		Engine.Reset();
		MenuScenes.Register();
		GameScenes.Register();
		// Hooked before the first LoadScene, so the objects that start off in "Logo" are captured
		// too.
		Engine.SceneLoaded += name =>
		{
			builtOff.Clear();
			builtOff.AddRange(Engine.SceneObjects.Where(g => !g.activeSelf));
		};
		SceneManager.LoadScene("Logo");
		// One frame lets the loaded scene's components start before the first command.
		Engine.Step(1f / 60);
	}

	// Runs one command; false once the player quits.
	public static bool Do(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		// Each command is echoed once, trimmed; blank lines are skipped silently.
		Console.WriteLine("> " + line.Trim());
		switch (w[0])
		{
			case "wait": Engine.Run(Number(w[1])); break;
			case "tap":
				// Only exactly "tap tile N" selects a board tile. Any other words are joined back
				// into one name, so "tap Main Camera" finds "Main Camera".
				GameObject target = w.Length == 3 && w[1] == "tile" ? GameScenes.Tile(int.Parse(w[2])) : Find(string.Join(" ", w.Skip(1)));
				if (target == null) Console.WriteLine("nothing named " + string.Join(" ", w.Skip(1)) + " is on the screen");
				else Tap(target);
				break;
			case "drag": Drag(Number(w[1]), Number(w[2])); break;
			// The key name is matched without regard to case, and one frame is run so the press is
			// handled.
			case "key": Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); Engine.Step(1f / 60); break;
			case "pause": Engine.Pause(true); break;
			case "resume": Engine.Pause(false); break;
			case "show": Show(); break;
			case "quit": Application.Quit(); break;
			default: Console.WriteLine("commands: wait S, tap NAME, tap tile N, drag DX DY, key KEY, pause, resume, show, quit"); break;
		}
		return !Engine.Quitted;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		// When several active objects share a name, such as the two NextStage buttons of a clear,
		// the last one in SceneObjects is taken.
		return Engine.SceneObjects.LastOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	// An NGUI widget gets NGUI's OnClick; a world object a press and a release at its place.
	static void Tap(GameObject target)
	{
		if (target.GetComponent<UIRect>() != null || target.GetComponent<UIButton>() != null)
		{
			// As NGUI: a widget whose collider is off takes no touch.
			BoxCollider box = target.GetComponent<BoxCollider>();
			// A widget with no BoxCollider still gets OnClick; only a disabled collider blocks it.
			if (box == null || box.enabled) target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			Engine.Step(1f / 60);
			return;
		}
		// A world object is pressed at its screen point for one frame and released the next.
		Vector3 at = Camera.main.WorldToScreenPoint(target.transform.position);
		Engine.Pointer(at, true);
		Engine.Step(1f / 60);
		Engine.Pointer(at, false);
		Engine.Step(1f / 60);
	}

	static void Drag(float dx, float dy)
	{
		Vector3 at = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Engine.Pointer(at, true);
		Engine.Step(1f / 60);
		// The pointer moves in five equal steps, one per frame. For example, dx 100 moves it 20,
		// 40, 60, 80, then 100 pixels, and it is released at the full offset.
		for (int i = 1; i <= 5; i++)
		{
			Engine.Pointer(at + new Vector3(dx, dy, 0) * (i / 5f), true);
			Engine.Step(1f / 60);
		}
		Engine.Pointer(at + new Vector3(dx, dy, 0), false);
		Engine.Step(1f / 60);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		PlayerManager p = UnityEngine.Object.FindObjectOfType<PlayerManager>();
		if (p != null)
			Console.WriteLine("player stage " + p.Stage + " cleared " + p.ClearStage + " theme " + p.TemaName + " turn " + p.PlayTurn + " reverse " + p.ReverseItem + " stopwolf " + p.DontMove);
		SoundManager s = UnityEngine.Object.FindObjectOfType<SoundManager>();
		if (s != null)
			Console.WriteLine("settings sound " + OnOff(!s.MuteBG) + " vibration " + OnOff(s.VibrationOnOff) + " effects " + OnOff(!s.MuteEffectSound));
		Console.WriteLine("open " + string.Join(" ", builtOff.Where(g => g.activeInHierarchy).Select(g => g.name)));
		// Only enabled labels on active objects print, with line breaks written as \n so each
		// label stays on one line.
		foreach (UILabel l in Engine.SceneObjects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<UILabel>()).Where(l => l != null && l.enabled))
			Console.WriteLine("label " + (l.text ?? "").Replace("\n", "\\n"));
		foreach (string row in GameScenes.Rows()) Console.WriteLine(row);
	}

	static string OnOff(bool on) { return on ? "on" : "off"; }
}
