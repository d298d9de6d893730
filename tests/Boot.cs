using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Builder;
using UnityEngine;

/// <summary>
/// A new scene over a temp copy of Assets/, with the CDN stand-in serving a temp copy of its files
/// as the http proxy, and the scripts' statics back at their defaults.
/// </summary>
public sealed class Boot : IDisposable
{
	public readonly string dir = Directory.CreateTempSubdirectory("boot").FullName;
	private readonly WebApplication cdn;

	public Boot()
	{
		Engine.NewScene();
		Copy(Path.Combine(BootScene.Root(), "Assets"), Path.Combine(dir, "Assets"));
		Copy(Path.Combine(BootScene.Root(), "stubs/cdn/files"), Cdn(""));
		Application.dataPath = Path.Combine(dir, "Assets");
		Application.persistentDataPath = Path.Combine(dir, "persistent");
		cdn = CdnServer.Start(Cdn(""), 0);
		HttpClient.DefaultProxy = new WebProxy(cdn.Urls.First());
		SceneData.CUR_PLATFORM = 0;
		SceneData.protoBuff1 = SceneData.protoBuff2 = SceneData.protoBuff3 = SceneData.assembly = null;
		UrlManagerC.isTest = false;
		UrlManagerC.resDir = string.Empty;
		MyUISettingsC.s_latest_atlas = MyUISettingsC._iconUIAtlas = MyUISettingsC._dynamicIconUIAtlas = null;
		MyUISettingsC._bigUIAtlas = MyUISettingsC._petDetailUIAtlas = null;
		LoadingScreenC.focusScrollMode = false;
		TipDialogC.isAutoClose = 0;
	}

	public string Assets(string path)
	{
		return Path.Combine(dir, "Assets", path);
	}

	public string Cdn(string path)
	{
		return Path.Combine(dir, "cdn", path);
	}

	/// <summary>The boot's atlas, read from its shipped bundle.</summary>
	public UIAtlas Atlas()
	{
		WWW www = new WWW("file://" + Assets("StreamingAssets/hhshResources/uiatlas/autoUpdate.unity3d"));
		return (UIAtlas)www.assetBundle.Load("autoUpdate", typeof(UIAtlas));
	}

	public static bool Frames(Func<bool> condition, int timeoutMs = 10000)
	{
		return Engine.RunUntil(condition, timeoutMs);
	}

	public static bool OnScreen(string text)
	{
		return ScreenText.Describe().Contains(text);
	}

	/// <summary>What a tap on the object does: NGUI sends it OnClick.</summary>
	public static void Click(string name)
	{
		GameObject.Find(name).SendMessage("OnClick");
	}

	private static void Copy(string from, string to)
	{
		foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
		{
			string target = Path.Combine(to, Path.GetRelativePath(from, file));
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target);
		}
	}

	public void Dispose()
	{
		cdn.StopAsync().Wait();
		Directory.Delete(dir, true);
	}
}
