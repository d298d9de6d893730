/*
 * Runs the CodeUpdateC boot scene, and protoTest, on a fresh Boot: a new scene over temp copies of
 * Assets/ and of the served files, with a local HTTP server as the proxy and the scripts' statics
 * reset. BootScene.RunToGame runs frames until the game starts, within 20 s, and hands each screen
 * description to a list. The tests check which of the four bundle DLLs end up in SceneData's
 * assemblies and what lands in the resources root, such as codeVersion.txt and downloaded bundles.
 * They also check the dialogs shown when the version file fails to load and when Escape is
 * pressed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CodeUpdateCTests
{
	/// <summary>
	/// Listed in the order that AssertGameDllsLoaded checks SceneData's four assemblies; the
	/// download test deletes the shipped copies by these names and then looks for the downloaded
	/// ones.
	/// </summary>
	private static readonly string[] bundles = { "protobuf-net", "ProtobufSerializer", "message_protobuf", "work" };

	private static List<string> RunToGame(GameObject codeUpdate)
	{
		// Each screen description that RunToGame reports is kept, so a test can check afterwards
		// that some frame showed a given widget.
		List<string> screens = new List<string>();
		Assert.True(BootScene.RunToGame(codeUpdate, 20000, screens.Add));
		return screens;
	}

	private static void AssertGameDllsLoaded()
	{
		Assert.Equal("protobuf-net", SceneData.protoBuff1.GetName().Name);
		Assert.Equal("ProtobufSerializer", SceneData.protoBuff2.GetName().Name);
		Assert.Equal("message_protobuf", SceneData.protoBuff3.GetName().Name);
		Assert.Equal("work", SceneData.assembly.GetName().Name);
	}

	[Fact]
	public void NoNewerVersionLoadsTheShippedDllsAndStartsTheGame()
	{
		using (Boot boot = new Boot())
		{
			// Overwrites the served version file so that it reads version=100 after two empty
			// lines; the asserts below expect 100 as the code version and no work bundle in the
			// resources root.
			File.WriteAllText(boot.Cdn("hhshResources/version_android.txt"), "\n\nversion=100");
			List<string> screens = RunToGame(BootScene.Build("CodeUpdateC"));
			AssertGameDllsLoaded();
			// Some frame must have shown the bar sprite at its full 690 width together with the
			// 100% loading label.
			Assert.Contains(screens, s => s.Contains("sprite realm_time_bar 690x16") && s.Contains("正在加载100%"));
			Assert.Equal("100", File.ReadAllText(UrlManagerC.ResourcesRootPath() + "/codeVersion.txt"));
			Assert.False(File.Exists(UrlManagerC.ResourcesRootPath() + "/work.unity3d"));
			// One more frame has to run before the loading screen object is gone and Find stops
			// returning it.
			Engine.RunFrame();
			Assert.Null(GameObject.Find("LoadingScreenC"));
		}
	}

	[Fact]
	public void NewerVersionDownloadsTheBundlesAndLoadsThoseCopies()
	{
		using (Boot boot = new Boot())
		{
			// Only the downloaded copies are left to load.
			foreach (string name in bundles)
			{
				// With the shipped bundles gone, the DLL assertions below can only pass through
				// the copies downloaded into the resources root.
				File.Delete(boot.Assets("StreamingAssets/hhshResources/" + name + ".unity3d"));
			}
			RunToGame(BootScene.Build("CodeUpdateC"));
			AssertGameDllsLoaded();
			foreach (string name in bundles)
			{
				Assert.True(File.Exists(UrlManagerC.ResourcesRootPath() + "/" + name + ".unity3d"));
			}
			Assert.Equal("101", File.ReadAllText(UrlManagerC.ResourcesRootPath() + "/codeVersion.txt"));
		}
	}

	[Fact]
	public void MissingServerVersionAsksToReconnectAndGoesOnOnceItIsThere()
	{
		using (Boot boot = new Boot())
		{
			string version = boot.Cdn("hhshResources/version_android.txt");
			// Moving the version file aside makes the server fail that request, so WWW ends with
			// an error instead of bytes.
			File.Move(version, version + ".away");
			GameObject codeUpdate = BootScene.Build("CodeUpdateC");
			Assert.True(Boot.Frames(() => Boot.OnScreen("您的网络不给力，点击【重连】继续连接游戏") && Boot.OnScreen("label \"重连\"")));
			// The failure dialog has a single button.
			Assert.Null(GameObject.Find("Button2"));
			File.Move(version + ".away", version);
			// The file is back before the click, so the retry that Button1 starts succeeds, and
			// the same codeUpdate object goes on to the game.
			Boot.Click("Button1");
			RunToGame(codeUpdate);
			AssertGameDllsLoaded();
		}
	}

	[Fact]
	public void InlayVersionThatKeepsTimingOutGoesOnToTheDllsOnce()
	{
		using (Boot boot = new Boot())
		{
			// An Android device that reads its StreamingAssets over http, from a server that never
			// answers; the boot's atlas is already in its resources folder.
			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
			// This listener accepts connections but never writes a reply, so every http load sent
			// through it hangs until the code's own timeout ends it.
			silent.Start();
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
			Application.platform = RuntimePlatform.Android;
			// On Android with an http streamingAssetsPath, the shipped version file is also read
			// through the silent proxy.
			Application.streamingAssetsPath = "http://device.example/assets";
			string atlas = UrlManagerC.ResourcesRootPath() + "/uiatlas/autoUpdate_android.unity3d";
			Directory.CreateDirectory(Path.GetDirectoryName(atlas));
			// The atlas is copied into the resources root under its _android name, so the boot's
			// UI can be drawn without the StreamingAssets read.
			File.Copy(boot.Assets("StreamingAssets/hhshResources/uiatlas/autoUpdate.unity3d"), atlas);
			BootScene.Build("CodeUpdateC");
			List<TcpClient> clients = new List<TcpClient>();
			List<string> requests = new List<string>();
			// Five version requests time out 2.5 s apart; then the first DLL is asked for, and
			// again only once its own 6 s are up.
			Assert.False(Boot.Frames(delegate()
			{
				// Each waiting connection is accepted and its first line, the proxy-form request
				// line, is recorded before the condition is checked.
				while (silent.Pending())
				{
					clients.Add(silent.AcceptTcpClient());
					requests.Add(new StreamReader(clients.Last().GetStream()).ReadLine());
				}
				return requests.Count(r => r.Contains("protobuf-net.unity3d")) > 1;
			}, 16500));
			Assert.Equal(5, requests.Count(r => r.Contains("unPackageVersion.txt")));
			Assert.Single(requests, r => r.Contains("protobuf-net.unity3d"));
			// The accepted clients and the listener are closed by hand, since Boot's Dispose stops
			// only its own server.
			clients.ForEach(c => c.Dispose());
			silent.Stop();
		}
	}

	[Fact]
	public void EscapeAsksBeforeQuitting()
	{
		using (new Boot())
		{
			BootScene.Build("CodeUpdateC");
			Engine.PressKey(KeyCode.Escape);
			Assert.True(Boot.Frames(() => Boot.OnScreen("确定要退出游戏吗？") && Boot.OnScreen("label \"取消退出\"")));
			// Button2 cancels; the dialog closes and the game keeps running.
			Boot.Click("Button2");
			Assert.True(Boot.Frames(() => !Boot.OnScreen("确定要退出游戏吗？")));
			Assert.True(Application.isPlaying);
			Engine.PressKey(KeyCode.Escape);
			Assert.True(Boot.Frames(() => Boot.OnScreen("label \"确定退出\"")));
			// Button1 confirms, and isPlaying goes false at once, without another frame.
			Boot.Click("Button1");
			Assert.False(Application.isPlaying);
		}
	}

	[Theory]
	[InlineData(true, RuntimePlatform.WindowsEditor)]
	[InlineData(false, RuntimePlatform.IPhonePlayer)]
	public void TestBuildsAndOtherPlatformsGoStraightToTheCompiledInGame(bool isTest, RuntimePlatform platform)
	{
		using (new Boot())
		{
			// As in the editor, the game's scripts are compiled in.
			Assembly.LoadFrom(Path.Combine(System.AppContext.BaseDirectory, "work.dll"));
			UrlManagerC.isTest = isTest;
			Application.platform = platform;
			RunToGame(BootScene.Build("CodeUpdateC"));
			// On these paths no bundle DLL is loaded, so SceneData's assemblies stay at the null
			// that Boot reset them to.
			Assert.Null(SceneData.protoBuff1);
			Assert.Null(SceneData.assembly);
		}
	}

	[Fact]
	public void ProtoTestLoadsTheDllsFromItsBundlesAndStartsTheGame()
	{
		using (new Boot())
		{
			RunToGame(BootScene.Build("protoTest"));
			AssertGameDllsLoaded();
		}
	}
}
