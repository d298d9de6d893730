// Stand-in for Unity's KeyCode (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}
}
