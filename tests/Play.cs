using System;
using System.IO;
using System.Linq;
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

	// From the logo to the stage screen of a theme.
	public static readonly string[] ToStages = { "wait 4", "tap GameStart", "wait 1", "tap Tema_1", "wait 1" };

	// The output after the last "> show".
	public static string LastShow(string output)
	{
		return output.Substring(output.LastIndexOf("> show"));
	}
}
