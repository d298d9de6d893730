/*
 * Tests SimpleBgC as built by UICreateC.createSimpleBgC: where an image is loaded from, that a
 * missing image is not picked up later, and how setSize, setGray, Unload and a new url act. The
 * Load helper returns the url handed to loadOverFun, or null if nothing loads within 3 s.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SimpleBgCTests
{
	private static string Load(GameObject parent, string url)
	{
		string loaded = null;
		SimpleBgC bg = UICreateC.createSimpleBgC(parent, url, 0, 0, 20, 10);
		bg.loadOverFun = u => loaded = u;
		// Frames' result is ignored; loaded stays null when nothing finished.
		Boot.Frames(() => loaded != null, 3000);
		return loaded;
	}

	[Fact]
	public void LoadsTheLocalCopyElseTheShippedOneAndOnAndroidTheCdns()
	{
		using (Boot boot = new Boot())
		{
			GameObject anchor = BootScene.BuildUIRoot();
			byte[] image = File.ReadAllBytes(boot.Assets("StreamingAssets/hhshResources/images/loading/loading1.jpg"));
			// The first image is found in the shipped StreamingAssets images folder.
			Assert.Equal("loading/loading1.jpg", Load(anchor, "loading/loading1.jpg"));

			Directory.CreateDirectory(UrlManagerC.ResourcesRootPath("") + "/images");
			File.WriteAllBytes(UrlManagerC.ResourcesRootPath("") + "/images/local.jpg", image);
			// An image present only under the resources root's images folder also loads.
			Assert.Equal("local.jpg", Load(anchor, "local.jpg"));

			Application.platform = RuntimePlatform.Android;
			SceneData.cdn_server = "cdn.game.example";
			Directory.CreateDirectory(boot.Cdn("hhshResources/images"));
			File.WriteAllBytes(boot.Cdn("hhshResources/images/cdn.jpg"), image);
			// On Android with a cdn_server set, the copy served under hhshResources/images loads,
			// while the image that exists only in the resources root gives null.
			Assert.Equal("cdn.jpg", Load(anchor, "cdn.jpg"));
			Assert.Null(Load(anchor, "local.jpg"));
		}
	}

	[Fact]
	public void AMissingImageIsAskedForOnceMoreOnly()
	{
		using (Boot boot = new Boot())
		{
			bool loaded = false;
			SimpleBgC bg = UICreateC.createSimpleBgC(BootScene.BuildUIRoot(), "loading/late.jpg", 0, 0, 20, 10);
			bg.loadOverFun = u => loaded = true;
			// 300 ms of frames let the first attempts on the missing file run out before the file
			// appears.
			Boot.Frames(() => false, 300);
			string images = boot.Assets("StreamingAssets/hhshResources/images/loading/");
			File.Copy(images + "loading1.jpg", images + "late.jpg");
			// Once the file exists, no load completes within 300 ms, so nothing asked for it
			// again.
			Assert.False(Boot.Frames(() => loaded, 300));
		}
	}

	[Fact]
	public void SetSizeAppliesOnTheNextUpdateAndUnloadClearsTheImage()
	{
		using (new Boot())
		{
			int loads = 0;
			SimpleBgC bg = UICreateC.createSimpleBgC(BootScene.BuildUIRoot(), "loading/loading1.jpg", 0, 0, 20, 10);
			bg.loadOverFun = u => loads++;
			Assert.True(Boot.Frames(() => loads == 1));
			UITexture texture = bg.GetComponentInChildren<UITexture>();
			Assert.Equal(20, texture.width);
			bg.setSize(30, 40);
			// setSize waits for the next update: the width is still 20 until a frame has run.
			Assert.Equal(20, texture.width);
			Engine.RunFrame();
			Assert.Equal(40, texture.height);
			bg.setGray(true);
			Assert.Equal(Color.gray, texture.color);

			bg.Unload();
			Assert.Null(texture.mainTexture);
			// After Unload, setSize still applies on the next frame, and setting url starts a new
			// load.
			bg.setSize(50, 60);
			Engine.RunFrame();
			Assert.Equal(60, texture.height);
			bg.url = "loading/loading2.jpg";
			Assert.True(Boot.Frames(() => loads == 2));

			// A load still running when Unload comes is dropped.
			bg.url = "loading/loading3.jpg";
			bg.Unload();
			Assert.False(Boot.Frames(() => loads > 2, 300));
			Assert.Null(texture.mainTexture);
		}
	}
}
