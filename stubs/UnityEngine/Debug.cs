// Stand-in for Unity's Debug (the engine is the host, not rebuilt): the console is standard output.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static Logger unityLogger { get; } = new Logger();

		public static void Log(object message)
		{
			if (unityLogger.logEnabled)
			{
				Console.WriteLine(message);
			}
		}
	}
}
