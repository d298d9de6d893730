// Stand-in for Unity's Screen (the engine is the host, not rebuilt): 1136x640 until SetResolution.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; private set; } = 1136;

		public static int height { get; private set; } = 640;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
}
