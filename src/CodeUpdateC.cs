/*
 * Bootstraps the game on Android or in the Windows editor: it compares code version numbers,
 * downloads four code bundles from the server when a newer version exists, then loads their
 * assemblies in a fixed order before handing off to SDKLogoDLL. Control passes through a chain of
 * coroutines: loadAtlas, loadInlayVersion, loadServerVersionScript, then loadDllScript and
 * checkVersion or a direct comparison, then loadServerDllToLocalScript per bundle if needed, and
 * finally loadLocalDll per bundle. Coroutines are started and stopped by name so a retry can
 * cancel the running one. Update polls whichever WWW field is pending against the shared start
 * time wwwTimeOut, retries or gives up through per-stage counters, and drives the download
 * progress bar.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Reflection;

public class CodeUpdateC : MonoBehaviour
{
	/// <summary>
	/// Timeouts in seconds, compared in Update with realtimeSinceStartup minus wwwTimeOut; in order
	/// they cover the inlay version file, the server version file, the saved version file, each
	/// server download and each local bundle load.
	/// </summary>
	public const float WWW_TIME_OUT_DEF = 2.5f;
	public const float WWW_SERVER_VERSION_DEF = 2f;
	public const float WWW_CHECK_VERSION_DEF = 3f;
	public const float WWW_LOAD_PROTOBUF_DEF = 60f;
	public const float WWW_LOAD_DLL_DEF = 6f;

	/// <summary>
	/// The four bundles are always downloaded and loaded in this order; loadLocalDll strips
	/// ".unity3d" to get the asset inside, e.g. "work.unity3d" holds "work".
	/// </summary>
	private const string protobufNetBundle = "protobuf-net.unity3d";
	private const string protobufSerializerBundle = "ProtobufSerializer.unity3d";
	private const string messageProtobufBundle = "message_protobuf.unity3d";
	private const string workBundle = "work.unity3d";
	
	/// <summary>
	/// versionServer comes from the third line of the server version file and stays 0 if that line
	/// never parses.
	/// </summary>
	private long versionServer;
	/// <summary>
	/// Read from the second line of the packaged unPackageVersion.txt.
	/// </summary>
	private long versionInlay;
	/// <summary>
	/// Version read from codeVersion.txt; when it exceeds versionInlay, loadLocalDll prefers the
	/// downloaded bundles.
	/// </summary>
	private long unVersionServerInlay;
	private WWW wwwInlayServerVer;
	/// <summary>
	/// Reset whenever a request starts; the stages run one after another, so a single timestamp
	/// serves all the timeout checks in Update.
	/// </summary>
	private float wwwTimeOut;
	
	/// <summary>
	/// True only while server downloads run; it gates progress display and download timeout
	/// handling in Update.
	/// </summary>
	private bool loadUpdate = false;
	private WWW www;
	private int progressValue;
	/// <summary>
	/// Count of finished downloads, 0 to 4; Update turns it into progressValue as a percentage.
	/// </summary>
	private int progress;
	
	private WWW wwwVersionServer;//服务器版本
	private WWW wwwSavedVersion;
	private WWW wwwLocalDll;//本地的资源
	
	private string localStr = string.Empty;
	/// <summary>
	/// Name of the bundle currently being fetched, used by Update to restart the same bundle after
	/// a timeout.
	/// </summary>
	private string serverStr = string.Empty;
	private string androidServerPath = string.Empty;
	private string unInlayVersionPath = string.Empty;
	private string codeSaveFile = string.Empty;
	
	void Start ()
	{
		SceneData.center_server = "center.game.example";
		SceneData.cdn_server = "cdn.game.example";
		
		DebugManager.EnableLog = false;
		
		// Test builds and platforms other than Android and the Windows editor skip every version
		// check and go straight to gotoAutoUpdate.
		if(UrlManagerC.isTest)
		{
			gotoAutoUpdate();
		}
		else
		{
			SDKPlatformC.Init();
			UrlManagerC.resDir = SDKPlatformC.isOnTest ? string.Empty : "_xiaobao";
		
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
			{
				localStr = UrlManagerC.ResourcesRootPath() + "/";
				codeSaveFile = UrlManagerC.ResourcesRootPath() + "/codeVersion.txt";
				unInlayVersionPath = UrlManagerC.GetInlayFilePath("unPackageVersion.txt");
				androidServerPath = UrlManagerC.GetServerFilePath("/version_android.txt");
				Debug.Log(androidServerPath);
				
				//content加载效果
				LoadingScreenC.getInstance ().show (LoadingScreenC.BG_TYPE_LOGO, 100);
				LoadingScreenC.getInstance().setPrgress("正在检查程序更新", 0);
				
				//获取更新后目录
				if(!Directory.Exists(UrlManagerC.ResourcesRootPath()))
				{
					// saveVersion and the bundle downloads write into this folder, so it must
					// exist first.
					Directory.CreateDirectory(UrlManagerC.ResourcesRootPath());
				}
				
				StartCoroutine(loadAtlas("autoUpdate"));

			}
			else
			{
				gotoAutoUpdate();
			}
		}
	}
	
	/// <summary>
	/// Prefers an atlas already saved under the resources root, otherwise uses the packaged copy;
	/// on success it stores the atlas and starts the inlay version check, and on error it starts
	/// itself again.
	/// </summary>
	IEnumerator loadAtlas(string atlasName){
		string path = UrlManagerC.ResourcesRootPath();
		
		path += "/uiatlas/" + UrlManagerC.getTypeByPlatForm(atlasName);
		
		if(!File.Exists(path)){
			path = UrlManagerC.GetInlayFilePath("hhshResources/uiatlas/"+UrlManagerC.getTypeByPlatForm(atlasName));
		}else{
			path = "file://"+ path;
		}
		WWW wwwData = new WWW(path);
		
		wwwData.threadPriority = ThreadPriority.High;
		yield return wwwData;
		if (wwwData.error == null && wwwData.isDone) {
			MyUISettingsC.s_latest_atlas =  wwwData.assetBundle.Load (atlasName, typeof(UIAtlas)) as UIAtlas;
			// Unload(false) frees the bundle but keeps the loaded atlas object alive.
			wwwData.assetBundle.Unload (false);
			//load inlay version
			delayLoad();
		} else if (wwwData != null && wwwData.error != null) {
			StartCoroutine(loadAtlas(atlasName));
		}
	}
	
	public void ClickQuitGame()
	{
		Application.Quit();
	}
	
	public void ClickDoNothing()
	{
	}
	
	void delayLoad()
	{
		// Started by name so Update can stop it with StopCoroutine("loadInlayVersion") on timeout.
		StartCoroutine("loadInlayVersion");
	}
	
	void loadServerVersion()
	{
		StartCoroutine("loadServerVersionScript");
	}
	
	IEnumerator loadInlayVersion()
	{
		Debug.Log ("loadInlayVersion");
		wwwTimeOut = Time.realtimeSinceStartup;
		wwwInlayServerVer = new WWW (unInlayVersionPath);
		wwwInlayServerVer.threadPriority = ThreadPriority.High; 
		yield return wwwInlayServerVer;
		
		if (wwwInlayServerVer.isDone && wwwInlayServerVer.error == null) {
			// Expects the second line to look like "name=123", giving versionInlay 123; a file
			// with a single line skips the server check and loads the bundles.
			string[] strArray = wwwInlayServerVer.text.Split ('\n');
			wwwInlayServerVer.Dispose ();
			wwwInlayServerVer = null;
			
			string strs = string.Empty;
			if(strArray.Length > 1)
			{
				strs = strArray[1];
				int itlen = strs.IndexOf("=");
				if(itlen >= 0)
				{
					versionInlay = long.Parse(strs.Substring(itlen+1));
					loadServerVersion();
				}
			}
			else
			{
				gotoNextScene();
			}
			
			
		} else if ( wwwInlayServerVer!=null &&wwwInlayServerVer.error != null) {
			wwwInlayServerVer = null;
			// Each failure uses one of five tries; once they run out, startup continues with
			// whatever bundles are available.
			loadInlayServerCount--;
			if(loadInlayServerCount <= 0)
			{
				gotoNextScene();
			}
			else
			{
				StartCoroutine("loadInlayVersion");
			}
			
		}
	}
	
	void gotoAutoUpdate()
	{
		Debug.Log("autoUpdate");
		LoadingScreenC.getInstance().dispose();
		
		// The added SDKLogoDLL component carries startup on from here.
		gameObject.AddComponent<SDKLogoDLL>();
	}
	
	void gotoNextScene()
	{
		StartCoroutine ("loadLocalDll", protobufNetBundle);
	}
	
	IEnumerator loadLocalDll(string dllName)
	{
		// Source choice is redone for every bundle: with versionInlay 5 and a saved version of 7,
		// and all four files present under the resources root, files load from there; if any one
		// is missing, or the saved version is not newer, the packaged copies are used.
		if(unVersionServerInlay > versionInlay)
		{
			localStr = UrlManagerC.ResourcesRootPath() + "/";
			if(File.Exists(localStr+protobufNetBundle) && 
			   File.Exists(localStr+protobufSerializerBundle) && 
			   File.Exists(localStr+messageProtobufBundle) && 
			   File.Exists(localStr+workBundle))
			{
				localStr = "file://" + UrlManagerC.ResourcesRootPath()+"/";
			}
			else
			{
				localStr = UrlManagerC.GetInlayFilePath("hhshResources/");
			}
			
		}
		else
		{
			localStr = UrlManagerC.GetInlayFilePath("hhshResources/");
		}
		
		Debug.Log("loadLocalDll="+localStr+dllName);
		
		wwwTimeOut = Time.realtimeSinceStartup;
		// Lets the local-dll timeout in Update restart this same bundle.
		serverStr = dllName;
		wwwLocalDll = new WWW (localStr+dllName);
		wwwLocalDll.threadPriority = ThreadPriority.High; 
		yield return wwwLocalDll;
		if (wwwLocalDll.isDone && wwwLocalDll.error == null) {
			TextAsset ta = wwwLocalDll.assetBundle.Load (dllName.Replace(".unity3d", string.Empty), typeof(TextAsset)) as TextAsset;
			if(dllName == protobufNetBundle)
			{
				// Each loaded assembly goes to its own SceneData field, the retry budget resets to
				// five, the bundle is freed, the next bundle starts, and progress steps through
				// 25, 50, 75 and 100.
				SceneData.protoBuff1 = Assembly.Load(ta.bytes);
				retryLoadCount = 5;
				StopCoroutine("loadLocalDll");
				wwwTimeOut = Time.realtimeSinceStartup;
				
				wwwLocalDll.assetBundle.Unload(false);
				wwwLocalDll.Dispose();
				wwwLocalDll = null;
				StartCoroutine("loadLocalDll", protobufSerializerBundle);
				LoadingScreenC.getInstance().setPrgress(string.Format("正在加载{0}%", 25), 25);
			}
			else if(dllName == protobufSerializerBundle)
			{
				SceneData.protoBuff2 = Assembly.Load(ta.bytes);
				retryLoadCount = 5;
				StopCoroutine("loadLocalDll");
				wwwTimeOut = Time.realtimeSinceStartup;
				
				wwwLocalDll.assetBundle.Unload(false);
				wwwLocalDll.Dispose();
				wwwLocalDll = null;
				StartCoroutine("loadLocalDll", messageProtobufBundle);
				LoadingScreenC.getInstance().setPrgress(string.Format("正在加载{0}%", 50), 50);
			}
			else if(dllName == messageProtobufBundle)
			{
				SceneData.protoBuff3 = Assembly.Load(ta.bytes);
				retryLoadCount = 5;
				StopCoroutine("loadLocalDll");
				wwwTimeOut = Time.realtimeSinceStartup;
				
				wwwLocalDll.assetBundle.Unload(false);
				wwwLocalDll.Dispose();
				wwwLocalDll = null;
				StartCoroutine("loadLocalDll", workBundle);
				LoadingScreenC.getInstance().setPrgress(string.Format("正在加载{0}%", 75), 75);
			}
			else if(dllName == workBundle)
			{
				SceneData.assembly = Assembly.Load(ta.bytes);
				wwwLocalDll.assetBundle.Unload(false);
				wwwLocalDll.Dispose();
				wwwLocalDll = null;
				LoadingScreenC.getInstance().setPrgress(string.Format("正在加载{0}%", 100), 100);
				// The half-second delay before handing off leaves the 100% progress on screen
				// briefly.
				Invoke("gotoAutoUpdate", 0.5f);
			}
		} else if (wwwLocalDll != null && wwwLocalDll.error != null) {
			wwwLocalDll = null;
			// After five failed tries on one bundle, reStart reruns the whole check from the inlay
			// version.
			retryLoadCount--;
			if(retryLoadCount <= 0)
			{
				reStart();
			}
			else
			{
				StopCoroutine("loadLocalDll");
				StartCoroutine("loadLocalDll", dllName);
			}
		}
	}
	
	/// <summary>
	/// Resets every retry counter to its starting value and reruns the chain from loadInlayVersion
	/// after half a second.
	/// </summary>
	void reStart()
	{
		localStr = UrlManagerC.ResourcesRootPath() + "/";
		retryLoadCount = 5;
		loadInlayServerCount = 5;
		loadServerCount = 8;
		loadServerDllCount = 5;
		loadLocalDllCount = 5;
		Invoke("delayLoad",0.5f);
	}
	
	//服务器版本
	IEnumerator loadServerVersionScript () {
		Debug.Log ("loadServerVersionScript");
		wwwTimeOut = Time.realtimeSinceStartup;
		// getNewTime's value is appended to the server path for this request.
		wwwVersionServer = new WWW (androidServerPath+UrlManagerC.getNewTime());
		wwwVersionServer.threadPriority = ThreadPriority.High; 
		yield return wwwVersionServer;
		
		if (wwwVersionServer.isDone && wwwVersionServer.error == null) {
			string[] strArray = wwwVersionServer.text.Split ('\n');
			wwwVersionServer.Dispose ();
			wwwVersionServer = null;
			
			string strs = string.Empty;
			// The third line should look like "name=7"; a short or malformed file still proceeds,
			// leaving versionServer unchanged.
			if(strArray.Length > 2)
			{
				strs = strArray[2];
				strArray = strs.Split('=');
				if(strArray.Length >= 2)
				{
					versionServer = long.Parse(strArray[1]);
					loadLocalDllVersion();
				}
				else
				{
					loadLocalDllVersion();
				}
			}
			else
			{
				loadLocalDllVersion();
			}
			
		} else if ( wwwVersionServer!=null &&wwwVersionServer.error != null) {
			wwwVersionServer = null;
			loadServerCount --;
			if(loadServerCount <= 0)
			{
				// After eight failures the user gets a reconnect dialog, and the counter is
				// refilled so the next attempt has eight tries again.
				loadServerCount = 8;
				StopCoroutine("loadServerVersionScript");
				TipDialogC.Show("您的网络不给力，点击【重连】继续连接游戏", delegate() {
					loadServerVersion();
				}, null, "重连", "取消");
			}else
			{
				StopCoroutine("loadServerVersionScript");
				StartCoroutine("loadServerVersionScript");
			}
			
		}
		
	}
	
	/// <summary>
	/// With no saved file, the inlay version is compared with the server's: versionInlay 5 and
	/// versionServer 6 start a download, otherwise the server version is saved and the bundles
	/// load.
	/// </summary>
	void loadLocalDllVersion()
	{
		Debug.Log ("loadLocalDllVersion");
		if (File.Exists (codeSaveFile)) {
			StartCoroutine ("loadDllScript");
		} else {
			if (versionInlay < versionServer) {
				loadUpdate = true;
				serverStr = protobufNetBundle;
				toLoadServerDll();
			} else {
				saveVersion ();
				gotoNextScene();
			}
		}
	}
	
	/// <summary>
	/// FileMode.Create truncates in both branches; versionServer is written as decimal text, which
	/// loadDllScript reads back with long.Parse.
	/// </summary>
	void saveVersion() {
		FileStream fileToLoad;
		
		if (!File.Exists (codeSaveFile)) {
			fileToLoad = new FileStream (codeSaveFile, FileMode.Create);
		} else {
			fileToLoad = new FileStream (codeSaveFile, FileMode.Create, FileAccess.Write);
		}
		StreamWriter sw = new StreamWriter (fileToLoad);
		sw.Write (versionServer);
		sw.Close();
		fileToLoad.Close();
	}
	
	IEnumerator loadDllScript()
	{
		Debug.Log ("loadDllScript");
		wwwTimeOut = Time.realtimeSinceStartup;
		wwwSavedVersion = new WWW ("file://" + codeSaveFile);
		wwwSavedVersion.threadPriority = ThreadPriority.High;
		yield return wwwSavedVersion;
		
		if (wwwSavedVersion.isDone && wwwSavedVersion.error == null) {
			// The whole file is parsed as one number, matching what saveVersion writes.
			unVersionServerInlay = long.Parse(wwwSavedVersion.text);
			wwwSavedVersion = null;
			
			checkVersion();
		} else if (wwwSavedVersion!=null && wwwSavedVersion.error != null) {
			wwwSavedVersion = null;
			loadLocalDllCount --;
			if(loadLocalDllCount <= 0)
			{
				// When the saved version cannot be read, startup goes on to load the bundles.
				gotoNextScene();
			}
			else
			{
				StopCoroutine("loadDllScript");
				StartCoroutine("loadDllScript");
			}
			
			
		}
	}
	
	private int retryLoadCount = 5;
	private int loadInlayServerCount = 5;
	private int loadServerCount = 8;
	private int loadLocalDllCount = 5;
	private int loadServerDllCount = 5;
	/// <summary>
	/// With a saved version of 6 and versionServer 7, all four bundles are downloaded; otherwise
	/// the file is rewritten and the bundles load.
	/// </summary>
	void checkVersion()
	{
		if (unVersionServerInlay < versionServer) {
			
			loadUpdate = true;
			serverStr = protobufNetBundle;
			toLoadServerDll();
		} else {
			saveVersion ();
			gotoNextScene();
		}
	}
	void toLoadServerDll()
	{
		StartCoroutine("loadServerDllToLocalScript", serverStr);
	}
	
	void FixedUpdate()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The Escape key opens a quit confirmation; ClickDoNothing serves as the cancel
			// callback.
			TipDialogC.Show("确定要退出游戏吗？", ClickQuitGame, ClickDoNothing, "确定退出", "取消退出");
		}
	}
	
	IEnumerator loadServerDllToLocalScript(string serverUrl)
	{
		Debug.Log("loadServerDllToLocalScript:"+serverUrl);
		wwwTimeOut = Time.realtimeSinceStartup;
		serverStr = serverUrl;
		www = new WWW ( UrlManagerC.GetServerFilePath("/"+serverUrl) + UrlManagerC.getNewTime());
		www.threadPriority = ThreadPriority.High;
		yield return www;
		
		if (www.isDone && www.error == null && www.bytes.Length > 0) {
			localStr = UrlManagerC.ResourcesRootPath() + "/";
			
			// Any old copy is deleted before the new bytes are written to the resources root under
			// the bundle's own name.
			if(File.Exists(localStr + serverUrl))
			{
				File.Delete(localStr + serverUrl);
			}
			localStr = localStr.Replace("file://", string.Empty);
			File.WriteAllBytes(localStr + serverUrl, www.bytes);
			www.Dispose();
			www = null;
			
			if(serverUrl == protobufNetBundle)
			{
				loadServerDllCount = 5;
				StopCoroutine("loadServerDllToLocalScript");
				wwwTimeOut = Time.realtimeSinceStartup;
				// progress counts finished downloads; reaching 4 on the last bundle lets Update
				// finish the update.
				progress = 1;
				StartCoroutine("loadServerDllToLocalScript", protobufSerializerBundle);
			}
			else if(serverUrl == protobufSerializerBundle)
			{
				loadServerDllCount = 5;
				StopCoroutine("loadServerDllToLocalScript");
				wwwTimeOut = Time.realtimeSinceStartup;
				progress = 2;
				StartCoroutine("loadServerDllToLocalScript", messageProtobufBundle);
			}
			else if(serverUrl == messageProtobufBundle)
			{
				loadServerDllCount = 5;
				StopCoroutine("loadServerDllToLocalScript");
				wwwTimeOut = Time.realtimeSinceStartup;
				progress = 3;
				StartCoroutine("loadServerDllToLocalScript", workBundle);
			}
			else if(serverUrl == workBundle)
			{
				progress = 4;
			}
		} else if (www != null && (www.error != null || www.bytes.Length == 0)) {
			loadServerDllCount--;
			if(loadServerDllCount <= 0)
			{
				loadServerDllCount = 5;
				StopCoroutine("loadServerDllToLocalScript");
				TipDialogC.Show("您的网络不给力，点击【更新】继续更新游戏", delegate() {
					toLoadServerDll();
				}, null, "更新", "取消");
			}
			else
			{
				StopCoroutine("loadServerDllToLocalScript");
				StartCoroutine("loadServerDllToLocalScript", serverUrl);
			}
		}
	}
	
	void Update () {
		if (loadUpdate) {
			// With progress 2, the bar shows (int)(2 / 4f * 100f) = 50%.
			progressValue = (int)(progress / 4f * 100f);
			LoadingScreenC.getInstance().setPrgress(string.Format("正在更新程序{0}%", progressValue), progressValue);
			if(progress >= 4 )
			{
				// Copying the server version makes loadLocalDll treat the new downloads as newer
				// than the packaged bundles; a 0 here means the version never parsed.
				if(versionServer != 0)
				{
					unVersionServerInlay = versionServer;
				}
				loadUpdate = false;
				saveVersion();
				gotoNextScene();
				return;
			}
			
			// A download that takes longer than 60 seconds counts as a failed try and is restarted
			// for the same bundle named by serverStr.
			if (www != null && (Time.realtimeSinceStartup - wwwTimeOut) > WWW_LOAD_PROTOBUF_DEF && progress < 4) {
				Debug.Log("load DLL error:" + progress);
				loadServerDllCount--;
				if(loadServerDllCount <= 0)
				{
					www.Dispose();
					www = null;
					loadServerDllCount = 5;
					StopCoroutine("loadServerDllToLocalScript");
					TipDialogC.Show("您的网络不给力，点击【更新】继续更新游戏", delegate() {
						toLoadServerDll();
					}, null, "更新", "取消");
				}else
				{
					www.Dispose();
					www = null;
					StopCoroutine("loadServerDllToLocalScript");
					StartCoroutine("loadServerDllToLocalScript", serverStr);
				}
			}
		}
		
		// The inlay version read gives up after 2.5 seconds per try; once tries run out, the
		// bundles load without a version check.
		if (wwwInlayServerVer != null && Time.realtimeSinceStartup - wwwTimeOut > WWW_TIME_OUT_DEF)
		{
			Debug.Log("load inlay version error!");
			loadInlayServerCount --;
			if(loadInlayServerCount <= 0)
			{
				wwwInlayServerVer.Dispose();
				wwwInlayServerVer = null;
				StopCoroutine("loadInlayVersion");
				gotoNextScene();
			}
			else
			{
				wwwInlayServerVer.Dispose();
				wwwInlayServerVer = null;
				StopCoroutine("loadInlayVersion");
				StartCoroutine("loadInlayVersion");
			}
		}
		
		// The server version request times out after 2 seconds, with the same eight-try budget and
		// reconnect dialog as the error path.
		if (wwwVersionServer != null && (Time.realtimeSinceStartup - wwwTimeOut) > WWW_SERVER_VERSION_DEF)
		{
			Debug.Log("load server version error!");
			loadServerCount --;
			if(loadServerCount <= 0)
			{
				wwwVersionServer.Dispose();
				wwwVersionServer = null;
				loadServerCount = 8;
				StopCoroutine("loadServerVersionScript");
				TipDialogC.Show("您的网络不给力，点击【重连】继续连接游戏", delegate() {
					loadServerVersion();
				}, null, "重连", "取消");
			}
			else
			{
				wwwVersionServer.Dispose();
				wwwVersionServer = null;
				StopCoroutine("loadServerVersionScript");
				StartCoroutine("loadServerVersionScript");
			}
		}
		
		// The saved version read times out after 3 seconds; once tries run out, the bundles load
		// directly.
		if(wwwSavedVersion != null && (Time.realtimeSinceStartup - wwwTimeOut) > WWW_CHECK_VERSION_DEF)
		{
			Debug.Log("load local version error!");
			loadLocalDllCount --;
			if(loadLocalDllCount <= 0)
			{
				wwwSavedVersion.Dispose();
				wwwSavedVersion = null;
				StopCoroutine("loadDllScript");
				gotoNextScene();
			}
			else
			{
				wwwSavedVersion.Dispose();
				wwwSavedVersion = null;
				StopCoroutine("loadDllScript");
				StartCoroutine("loadDllScript");
			}
			
		}
		
		// A local bundle load times out after 6 seconds; serverStr names the bundle to retry, and
		// an exhausted budget triggers reStart.
		if (wwwLocalDll != null && (Time.realtimeSinceStartup - wwwTimeOut) > WWW_LOAD_DLL_DEF)
		{
			Debug.Log("load local dll error:"+serverStr);
			retryLoadCount--;
			wwwLocalDll.Dispose();
			wwwLocalDll = null;
			if(retryLoadCount <= 0)
			{
				reStart();
			}
			else
			{
				StopCoroutine("loadLocalDll");
				StartCoroutine("loadLocalDll", serverStr);
			}
		}
		
	}
}
