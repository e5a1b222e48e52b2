// Stand-in for the integrations server: DeviceIntegrations.xml, integration DLLs and plugin .apk files, served from
// the folder DATA/integrations.
using System.IO;
using Microsoft.AspNetCore.Builder;

namespace AppServer
{
	static class Integrations
	{
		public static void Map(WebApplication app)
		{
			app.MapGet("/integrations/{file}", (string file) => Program.FileIn(Path.Combine(Program.DataDir, "integrations"), file, "application/octet-stream"));
		}
	}
}
