// Stand-in for Unity's Application (the engine is the host, not rebuilt). The setters are not
// Unity's: with them the example and the tests play the device's part.
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;

		public static string dataPath { get; set; } = "Assets";

		public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "persistent");

		private static string streamingAssets;

		/// <summary>dataPath + "/StreamingAssets" until set; null sets it back.</summary>
		public static string streamingAssetsPath
		{
			get { return streamingAssets ?? dataPath + "/StreamingAssets"; }
			set { streamingAssets = value; }
		}

		/// <summary>False once Quit has ended the frames.</summary>
		public static bool isPlaying
		{
			get { return !Engine.quit; }
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}
}
