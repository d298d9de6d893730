// Stand-in for Unity's RuntimePlatform (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}
}
