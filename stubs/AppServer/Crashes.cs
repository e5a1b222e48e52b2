// Stand-in for the crash-log server: POST /crashes?device=ID stores the uploaded zip as DATA/crashes/<device>_<time>.zip.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace AppServer
{
	static class Crashes
	{
		public static void Map(WebApplication app)
		{
			app.MapPost("/crashes", async (HttpRequest request) =>
			{
				string dir = Directory.CreateDirectory(Path.Combine(Program.DataDir, "crashes")).FullName;
				string device = string.Concat(((string)request.Query["device"] ?? "").Where(char.IsLetterOrDigit));
				string file = Path.Combine(dir, $"{device}_{DateTime.UtcNow:yyyyMMddHHmmssfff}.zip");
				using (var stream = File.Create(file))
					await request.Body.CopyToAsync(stream);
				return Results.Text(Path.GetFileName(file));
			});
		}
	}
}
