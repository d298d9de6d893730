// Stand-in for Unity's BoxCollider (the engine is the host, not rebuilt).
namespace UnityEngine
{
	public class BoxCollider : Component
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; }
	}
}
