// Stand-in for Unity's ThreadPriority (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public enum ThreadPriority
	{
		Low = 0,
		High = 4
	}
}
