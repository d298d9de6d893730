// Stand-in for Unity's Input (the engine is the host, not rebuilt): keys come from Engine.PressKey.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}
}
