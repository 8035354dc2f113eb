using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as a player does, through the host's commands, from a saved state.
static class Play
{
	// prefs: "Key=Value" pairs written to a fresh PlayerPrefs file before the start.
	public static string Run(string prefs, params string[] commands)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Replace('=', '\t')));
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		return Drive(true, commands);
	}

	// Goes on from where the last Run stopped, with the same PlayerPrefs file.
	public static string More(params string[] commands)
	{
		return Drive(false, commands);
	}

	static string Drive(bool start, string[] commands)
	{
		TextWriter old = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			if (start) Host.Start();
			foreach (string c in commands) if (!Host.Do(c)) break;
		}
		finally { Console.SetOut(old); }
		return output.ToString();
	}

	public static string Prefs(string key)
	{
		string line = File.ReadAllLines(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")).FirstOrDefault(l => l.StartsWith(key + "\t"));
		return line == null ? null : line.Split('\t')[1];
	}

	// The output after the last "> show".
	public static string LastShow(string output)
	{
		return output.Substring(output.LastIndexOf("> show"));
	}
}

// What the test classes share: English texts unless a test asks for Korean, and the ways to the
// screens and to the lines of `show`.
public abstract class PlayTests : IDisposable
{
	readonly string lang = Environment.GetEnvironmentVariable("LANG");

	protected PlayTests() { Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8"); }

	public virtual void Dispose() { Environment.SetEnvironmentVariable("LANG", lang); }

	// From the logo to the stage screen of a theme.
	protected static string[] To(int tema, params string[] then)
	{
		return new[] { "wait 4", "tap GameStart", "wait 1", "tap Tema_" + tema, "wait 1" }.Concat(then).ToArray();
	}

	// From the logo into a stage of a theme.
	protected static string[] Game(int tema, int stage, params string[] then)
	{
		return To(tema, "tap " + stage, "tap StartStage", "wait 1").Concat(then).ToArray();
	}

	protected static IEnumerable<string> Move(params int[] tiles)
	{
		return tiles.SelectMany(t => new[] { "tap tile " + t, "wait 1.5" });
	}

	protected static string[] Shows(string output) { return output.Split("> show").Skip(1).ToArray(); }

	protected static string Line(string show, string head)
	{
		return show.Split('\n').First(l => l.StartsWith(head + " ")).TrimEnd('\r');
	}

	protected static string Saved(params string[] keys) { return string.Join(" ", keys.Select(Play.Prefs)); }

	protected static GameObject Obj(string name) { return Engine.SceneObjects.Last(g => g.name == name); }

	// The board tile numbered n.
	protected static Change Tile(int n) { return Engine.SceneObjects.Select(g => g.GetComponent<Change>()).First(c => c != null && c.TileNum == n); }
}
