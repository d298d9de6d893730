using System;
using UnityEngine;

/// <summary>
/// Where the boot finds its files: the updated copies under persistentDataPath, the shipped ones
/// under StreamingAssets, and the server's on the CDN.
/// </summary>
public class UrlManagerC
{
	/// <summary>True where the game's code is compiled in: the boot goes straight to it.</summary>
	public static bool isTest = false;

	/// <summary>The platform's suffix of the hhshResources folders.</summary>
	public static string resDir = string.Empty;

	public static string ResourcesRootPath(string path = "")
	{
		return Application.persistentDataPath + "/hhshResources" + resDir + path;
	}

	/// <summary>
	/// The URL of a file shipped under StreamingAssets; on Android that path is a jar: URL already.
	/// </summary>
	public static string GetInlayFilePath(string name)
	{
		string path = Application.streamingAssetsPath + "/" + name;
		if (Application.platform == RuntimePlatform.Android)
		{
			return path;
		}
		return "file://" + path;
	}

	public static string GetServerFilePath(string path)
	{
		return "http://" + SceneData.cdn_server + "/hhshResources" + resDir + path;
	}

	/// <summary>The bundle file of the platform.</summary>
	public static string getTypeByPlatForm(string name)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return name + "_android.unity3d";
		}
		return name + ".unity3d";
	}

	/// <summary>A query of the current time, so that no server file comes from a cache.</summary>
	public static string getNewTime()
	{
		return "?" + DateTimeOffset.Now.ToUnixTimeMilliseconds();
	}
}
