using UnityEngine;

/// <summary>
/// Switches the engine's log on and off.
/// </summary>
public class DebugManager
{
	public static bool EnableLog
	{
		get { return Debug.unityLogger.logEnabled; }
		set { Debug.unityLogger.logEnabled = value; }
	}
}
