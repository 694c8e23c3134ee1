using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game through the player on a data folder of its own and drives it with the player's
/// commands; what the commands print (screens and stand-in lines) is collected.
/// </summary>
public class GameRun
{
	public readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	public string Screen;

	public GameRun(Dictionary<string, object> prefs = null)
	{
		Directory.CreateDirectory(Data);
		if (prefs != null) {
			var values = new Dictionary<string, string>();
			foreach (var p in prefs) values[p.Key] = p.Value.ToString();
			File.WriteAllText(Path.Combine(Data, "prefs.json"), JsonSerializer.Serialize(values));
		}
		Start();
	}

	/// <summary>A new launch on the same data folder.</summary>
	public void Start()
	{
		Environment.SetEnvironmentVariable("PLAYER_DATA", Data);
		GameConstant.RetryCoin = 200;
		GameConstant.RetryApple = 1;
		Capture(() => Player.Start());
	}

	/// <summary>Runs the commands; returns all they printed, the last screen kept in Screen.</summary>
	public string Run(params string[] commands)
	{
		var all = new StringBuilder();
		foreach (string c in commands) {
			all.Append(Capture(() => Screen = Player.Run(c)));
			all.Append(Screen);
		}
		return all.ToString();
	}

	static string Capture(Action action)
	{
		TextWriter old = Console.Out;
		var sw = new StringWriter();
		Console.SetOut(sw);
		try { action(); } finally { Console.SetOut(old); }
		return sw.ToString();
	}

	public static Dictionary<string, object> Returning(params (string, object)[] extra)
	{
		var d = new Dictionary<string, object> { ["FirstTimeLanguage"] = 1, ["sectuto"] = 2, ["FirstRate"] = 1, ["OneTime"] = 1 };
		foreach (var (k, v) in extra) d[k] = v;
		return d;
	}

	public int Pref(string key) { return PlayerPrefs.GetInt(key); }
}
