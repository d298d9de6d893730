// The CDN stand-in: static files on 127.0.0.1, reached as the http proxy. Kestrel takes
// proxy-form requests (GET http://host/path), so every host that the boot names lands here and
// nothing leaves the machine.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class CdnServer
{
	/// <summary>Serves root on the port (0: a free one); the started app's Urls tell which.</summary>
	public static WebApplication Start(string root, int port)
	{
		WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
		builder.Logging.ClearProviders();
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		WebApplication app = builder.Build();
		app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(root), ServeUnknownFileTypes = true });
		app.Start();
		return app;
	}
}
