// Stand-in for the update and licence servers. Updates: DATA/updates/<product>_<version>.apk (release date = file time,
// forced when <product>_<version>.forced exists). The licence server always refuses.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace AppServer
{
	static class Updates
	{
		static Version Full(Version v) => new Version(v.Major, v.Minor, Math.Max(0, v.Build), Math.Max(0, v.Revision));

		public static void Map(WebApplication app)
		{
			string dir = Path.GetFullPath(Path.Combine(Program.DataDir, "updates"));
			// GET /updates?<product>=<installed version>&... -> the versions newer than asked, with their download URLs
			app.MapGet("/updates", (HttpRequest request) => Results.Json(
				from file in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.apk") : new string[0]
				let name = Path.GetFileNameWithoutExtension(file)
				let product = name.Substring(0, Math.Max(0, name.LastIndexOf('_')))
				let version = Version.TryParse(name.Substring(product.Length + 1), out var v) ? v : null
				where version != null && Version.TryParse(request.Query[product], out var asked) && Full(version) > Full(asked)
				select new
				{
					productName = product,
					version = version.ToString(),
					filePath = $"{request.Scheme}://{request.Host}/updates/{Path.GetFileName(file)}",
					forced = File.Exists(Path.ChangeExtension(file, ".forced")),
					releaseDate = File.GetLastWriteTime(file)
				}));
			app.MapGet("/updates/{name}", (string name) => Program.FileIn(dir, name, "application/vnd.android.package-archive"));
			app.MapGet("/license", () => Results.Text("No licence is issued for this device.", statusCode: 403));
		}
	}
}
