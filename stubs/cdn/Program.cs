// Starts the CDN stand-in over files/: dotnet run --project stubs/cdn [-- PORT], 8090 by default.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

public static class Program
{
	public static void Main(string[] args)
	{
		string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../files"));
		WebApplication app = CdnServer.Start(root, args.Length > 0 ? int.Parse(args[0]) : 8090);
		Console.WriteLine("CDN stand-in serving " + root + " on " + string.Join(", ", app.Urls));
		app.WaitForShutdown();
	}
}
