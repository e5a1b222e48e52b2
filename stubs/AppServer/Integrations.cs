// Stand-in for the integrations server: DeviceIntegrations.xml, integration DLLs and plugin .apk files, served from
// the folder DATA/integrations.
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace AppServer
{
	static class Integrations
	{
		public static void Map(WebApplication app)
		{
			app.MapGet("/integrations/{file}", (string file) =>
			{
				var path = Path.Combine(Program.DataDir, "integrations", Path.GetFileName(file));
				return File.Exists(path) ? Results.File(Path.GetFullPath(path), "application/octet-stream") : Results.NotFound();
			});
		}
	}
}
