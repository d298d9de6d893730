// Stand-in for Unity's AssetBundle (the engine is the host, not rebuilt). Its format is the
// stand-in's own: a zip whose entries are assets named by their file name without extension;
// .bytes and .txt entries are TextAssets, a .json entry fills a component.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		private readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();

		internal AssetBundle(byte[] data)
		{
			using (ZipArchive zip = new ZipArchive(new MemoryStream(data)))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					MemoryStream content = new MemoryStream();
					using (Stream stream = entry.Open())
					{
						stream.CopyTo(content);
					}
					entries[entry.Name] = content.ToArray();
				}
			}
		}

		/// <summary>
		/// A component type is read from the .json entry into that component on a new GameObject
		/// asset, its public fields filled as JsonUtility.FromJsonOverwrite would.
		/// </summary>
		public Object Load(string name, Type type)
		{
			byte[] json;
			if (typeof(Component).IsAssignableFrom(type) && entries.TryGetValue(name + ".json", out json))
			{
				Component component = new GameObject(name, false).AddComponent(type);
				JsonConvert.PopulateObject(Encoding.UTF8.GetString(json), component);
				return component;
			}
			return LoadAll().FirstOrDefault(asset => asset.name == name && type.IsInstanceOfType(asset));
		}

		public Object[] LoadAll()
		{
			return entries.Where(e => e.Key.EndsWith(".bytes") || e.Key.EndsWith(".txt"))
				.Select(e => new TextAsset(Path.GetFileNameWithoutExtension(e.Key), e.Value)).ToArray<Object>();
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			entries.Clear();
		}
	}
}
