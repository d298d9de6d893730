using UnityEngine;
using System.Collections;
using System.Reflection;

/// <summary>
/// 从资源包中动态加载protobuf相关的dll以及游戏代码dll
/// loads the protobuf dlls and the game code dll from asset bundles dynamically
/// </summary>
public class protoTest : MonoBehaviour {

    private string url = "http://203.0.113.21/bundles/";

    private void Start() {
        StartCoroutine(LoadDllAndInit("protobuf-net"));
    }
    private IEnumerator LoadDllAndInit(string path) {
	    WWW www = new WWW(url + path + ".unity3d");
		yield return www;
		if (www.isDone && string.IsNullOrEmpty(www.error)) {
            AssetBundle ab = www.assetBundle;
            object[] objs = ab.LoadAll();
            string protobufNetName = "protobuf-net";
            string protobufSerializerName = "ProtobufSerializer";
            string messageProtobufName = "message_protobuf";
            foreach (var item in objs) {
                TextAsset dllAsset = item as TextAsset;
                // Asset names must match exactly; any other asset in the bundle is skipped.
                if (dllAsset.name == protobufNetName) {
                    SceneData.protoBuff1 = Assembly.Load(dllAsset.bytes);
                }
                else if (dllAsset.name == protobufSerializerName) {
                    SceneData.protoBuff2 = Assembly.Load(dllAsset.bytes);
                }
                else if (dllAsset.name == messageProtobufName) {
                    SceneData.protoBuff3 = Assembly.Load(dllAsset.bytes);
                }
            }
            // Passing false frees the bundle but keeps already loaded assets; the assemblies
            // loaded from their bytes stay loaded.
            ab.Unload(false);
            www.Dispose();
            www = null;
            // Runs only when the protobuf bundle downloaded without error, so the game code
            // assembly always loads after the protobuf assemblies.
            initLast();
        }
    }
    private void initLast() {
        StartCoroutine(loadDll());
    }
    private IEnumerator loadDll() {
        WWW www = new WWW(url + "work.unity3d");
        yield return www;
        AssetBundle ab = www.assetBundle;
        TextAsset txt = ab.Load("work", typeof(TextAsset)) as TextAsset;
        SceneData.assembly = Assembly.Load(txt.bytes);
        ab.Unload(false);
        www.Dispose();
        www = null;
        addSDKLogo();
    }
    private void addSDKLogo() {
        // Removes the loading screen before the logo component is added.
        LoadingScreenC.getInstance().dispose();
        gameObject.AddComponent<SDKLogoDLL>();
    }

}
