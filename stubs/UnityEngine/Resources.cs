// Stand-in for Unity's Resources (the engine is the host, not rebuilt): Load reads
// Application.dataPath/Resources/<path>.<any extension>; .txt and .bytes give a TextAsset, .prefab
// an empty GameObject asset outside the scene, named after the file.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly Font builtinFont = new Font { name = "Arial" };

		public static Object Load(string path)
		{
			string dir = Path.GetDirectoryName(Path.Combine(Application.dataPath, "Resources", path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null)
			{
				return null;
			}
			string name = Path.GetFileNameWithoutExtension(file);
			if (file.EndsWith(".prefab"))
			{
				return new GameObject(name, false);
			}
			return new TextAsset(name, File.ReadAllBytes(file));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}

		/// <summary>The scene's components of the type, and Unity's built-in font.</summary>
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			return Engine.objects.SelectMany(o => o.components).Append<Object>(builtinFont).Where(type.IsInstanceOfType).ToArray();
		}
	}
}
