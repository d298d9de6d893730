/*
 * Runs SDKPlatformC.Init against the sdkConfig.txt in the temp copy of Assets/Resources/loading:
 * the shipped config, a line of packaging flag, platform, channel and market, and lines with a
 * value that fails to parse.
 */
using System;
using System.IO;
using Xunit;

public class SDKPlatformCTests
{
	private static void Init(Boot boot, string config)
	{
		// Replaces the config file's contents with the given line before Init runs.
		File.WriteAllText(boot.Assets("Resources/loading/sdkConfig.txt"), config);
		SDKPlatformC.Init();
	}

	[Fact]
	public void ShippedNosdkConfigFillsTheLocalTestValuesAndStaysOnTest()
	{
		using (new Boot())
		{
			// cdn_server is cleared first, so the assert below can only see a value that Init set.
			SceneData.cdn_server = null;
			SDKPlatformC.Init();
			Assert.False(SceneData.isPackageAll);
			Assert.True(SDKPlatformC.isOnTest);
			Assert.Equal("cdn.game.example", SceneData.cdn_server);
			Assert.Equal("testuser", SceneData.userID);
			Assert.StartsWith("http://center.game.example/", SceneData.serverURL);
		}
	}

	[Fact]
	public void PlatformLineSetsPackagingPlatformChannelAndMarket()
	{
		using (Boot boot = new Boot())
		{
			Init(boot, "true xiaobao chan 3");
			Assert.True(SceneData.isPackageAll);
			Assert.Equal(SDKPlatformCType.xiaobao, SDKPlatformC.currentPlatform);
			Assert.False(SDKPlatformC.isOnTest);
			Assert.Equal("chan", SceneData.channel);
			Assert.Equal(3, SceneData.market);
		}
	}

	[Fact]
	public void BadValuesThrow()
	{
		using (Boot boot = new Boot())
		{
			// A bad packaging flag and a bad market each throw FormatException, and an unknown
			// platform name throws ArgumentException.
			Assert.Throws<FormatException>(() => Init(boot, "maybe nosdk"));
			Assert.Throws<ArgumentException>(() => Init(boot, "true nosuchsdk"));
			Assert.Throws<FormatException>(() => Init(boot, "true xiaobao chan many"));
		}
	}
}
