using System;
using System.IO;
using UnityEngine;

/// <summary>
/// What the boot scene would hold (engine scenes are not written): "UI Root (2D)/Camera/Anchor"
/// and a "codeUpdate" object holding the chosen start.
/// </summary>
public static class BootScene
{
	/// <summary>The project's folder, which holds Assets/.</summary>
	public static string Root()
	{
		string dir = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(dir, "Assets")))
		{
			dir = Path.GetDirectoryName(dir.TrimEnd('/'));
		}
		return dir;
	}

	/// <summary>Builds "UI Root (2D)/Camera/Anchor" and gives the Anchor.</summary>
	public static GameObject BuildUIRoot()
	{
		GameObject root = new GameObject("UI Root (2D)");
		GameObject camera = new GameObject("Camera");
		camera.transform.parent = root.transform;
		GameObject anchor = new GameObject("Anchor");
		anchor.transform.parent = camera.transform;
		return anchor;
	}

	public static GameObject Build(string start)
	{
		BuildUIRoot();
		GameObject codeUpdate = new GameObject("codeUpdate");
		codeUpdate.AddComponent(typeof(CodeUpdateC).Assembly.GetType(start));
		return codeUpdate;
	}

	/// <summary>Runs frames until the game's code has started, Quit, or the time-out.</summary>
	public static bool RunToGame(GameObject codeUpdate, int timeoutMs, Action<string> onScreenChange)
	{
		string screen = null;
		bool started = Engine.RunUntil(delegate()
		{
			string now = ScreenText.Describe();
			if (now != screen)
			{
				screen = now;
				onScreenChange(now);
			}
			return codeUpdate.GetComponent("SDKLogo") != null;
		}, timeoutMs);
		// One more frame runs the game's Start.
		Engine.RunFrame();
		return started;
	}
}
