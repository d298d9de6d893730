using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the host: sets the paths, builds the boot scene with the start named on the command line
/// and runs frames, printing the text screen whenever it changes.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string start = args.Length > 0 ? args[0] : "CodeUpdateC";
		Application.dataPath = Path.Combine(BootScene.Root(), "Assets");
		Application.persistentDataPath = Path.Combine(AppContext.BaseDirectory, "persistent");
		GameObject codeUpdate = BootScene.Build(start);
		bool started = BootScene.RunToGame(codeUpdate, 60000, delegate(string screen)
		{
			Console.WriteLine("--- screen ---\n" + screen);
		});
		Console.WriteLine(started ? "the game's code started" : "stopped before the game's code started");
		return started ? 0 : 1;
	}
}
