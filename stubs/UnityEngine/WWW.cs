// Stand-in for Unity's WWW (the engine is the host, not rebuilt). A file:// URL is read from disk and
// is done by the next frame. An http:// URL goes through HttpClient and the proxy that the standard
// http_proxy setting names; where none is set for it, the load fails and nothing is sent.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		private readonly Task load;
		private readonly CancellationTokenSource cancel = new CancellationTokenSource();
		private bool disposed;
		private AssetBundle bundle;
		private Texture2D loadedTexture;

		public WWW(string url)
		{
			if (url.StartsWith("file://"))
			{
				try
				{
					bytes = File.ReadAllBytes(url.Substring("file://".Length));
				}
				catch (Exception e)
				{
					error = e.Message;
				}
			}
			else if (url.StartsWith("http://"))
			{
				Uri uri = new Uri(url);
				IWebProxy proxy = HttpClient.DefaultProxy;
				if (proxy.IsBypassed(uri))
				{
					error = "no http proxy is set for " + uri.Host;
				}
				else
				{
					load = Fetch(uri, proxy);
				}
			}
			else
			{
				error = "unsupported URL: " + url;
			}
		}

		public ThreadPriority threadPriority { get; set; }

		public string error { get; private set; }

		public byte[] bytes { get; private set; }

		/// <summary>A disposed load never completes.</summary>
		public bool isDone
		{
			get { return !disposed && (load == null || load.IsCompleted); }
		}

		public string text
		{
			get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); }
		}

		public AssetBundle assetBundle
		{
			get { return bundle ?? (bundle = new AssetBundle(bytes)); }
		}

		public Texture2D texture
		{
			get { return loadedTexture ?? (loadedTexture = new Texture2D(bytes)); }
		}

		private async Task Fetch(Uri uri, IWebProxy proxy)
		{
			try
			{
				using (HttpClient client = new HttpClient(new HttpClientHandler { Proxy = proxy }))
				using (HttpResponseMessage response = await client.GetAsync(uri, cancel.Token))
				{
					if (response.IsSuccessStatusCode)
					{
						bytes = await response.Content.ReadAsByteArrayAsync();
					}
					else
					{
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public void Dispose()
		{
			disposed = true;
			cancel.Cancel();
		}
	}
}
