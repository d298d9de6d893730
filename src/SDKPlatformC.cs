/*
 * Reads the packaged sdkConfig text at startup to set the full-package flag and the SDK platform,
 * both stored in SceneData. When the config names no SDK, it fills ServerConfigC with local-test
 * values instead.
 */
using UnityEngine;
using System;

/// <summary>
/// SDK平台相关
/// </summary>
public class SDKPlatformC
{
    public static SDKPlatformCType currentPlatform
    {
        get { return (SDKPlatformCType)SceneData.CUR_PLATFORM; }
        set { SceneData.CUR_PLATFORM = (int)value; }
    }

    /// <summary>
    /// True while no SDK platform is set: the local-test values are in use.
    /// </summary>
    public static bool isOnTest
    {
        get { return currentPlatform == SDKPlatformCType.test; }
    }

    public static bool isPackageAll
    {
        get {
            return SceneData.isPackageAll;
        }
        set {
            SceneData.isPackageAll = value;
        }
    }

    public static void Init()
    {
        TextAsset text = Resources.Load<TextAsset>("loading/sdkConfig");
        if (text == null || text.text == null)
        {
            Debug.Log("未读取到sdkConfig配置文件");
            return;
        }

        // The file holds space-separated words: a bool, then a platform name or nosdk, then
        // optionally a channel and an integer market, such as "true nosdk" or "false test ch 3".
        string[] allData = text.text.Split(' ');
        isPackageAll = bool.Parse(allData[0]);

        if (allData[1].ToLower().Equals("nosdk"))
        {
            ServerConfigC.initLocalTest();
            return;
        }
        else
        {
            currentPlatform = (SDKPlatformCType)Enum.Parse(typeof(SDKPlatformCType), allData[1], true);
            if (allData.Length > 2)
            {
                ServerConfigC.channel = allData[2];
                ServerConfigC.market = Int32.Parse(allData[3]);
            }
        }
    }
}
