// Stand-in for Unity's Logger (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public class Logger
	{
		public bool logEnabled = true;
	}
}
