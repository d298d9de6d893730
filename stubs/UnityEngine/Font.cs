// Stand-in for Unity's Font (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public class Font : Object
	{
	}
}
