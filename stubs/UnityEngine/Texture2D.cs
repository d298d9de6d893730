// Stand-in for Unity's Texture2D (the engine is the host, not rebuilt): it holds the image's bytes.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		internal Texture2D(byte[] bytes)
		{
			this.bytes = bytes;
		}

		internal byte[] bytes { get; private set; }

		/// <summary>The stand-in has no GPU formats to compress to.</summary>
		public void Compress(bool highQuality)
		{
		}
	}
}
