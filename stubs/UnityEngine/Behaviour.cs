// Stand-in for Unity's Behaviour (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public class Behaviour : Component
	{
	}
}
