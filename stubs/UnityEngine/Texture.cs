// Stand-in for Unity's Texture (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
