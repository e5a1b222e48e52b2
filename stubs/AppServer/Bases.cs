// Stand-in for the app's servers: manager (registry entries of bases), data server (a base's configuration,
// the server version) and statistics. Data folder (Program.DataDir):
//   bases/<id>/AppInfo.xml       the base's registry entry; DataServerUrl defaults to this server's /data/<id>
//   bases/<id>/Configuration/    the base's configuration folder, served as a zip (Configuration.xml, BrandName.txt, ...)
//   bases/<id>/auth.txt          optional "user:password": the configuration then asks for that Basic authorization
//   version.txt                  the server version
//   statistics/*.json            what the app posted
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace AppServer
{
	static class Bases
	{
		static string Base(string id) => Path.Combine(Program.DataDir, "bases", Path.GetFileName(id));

		public static void Map(WebApplication app)
		{
			app.MapGet("/manager/bases/{id}", (string id, HttpRequest request) =>
			{
				var file = Path.Combine(Base(id), "AppInfo.xml");
				if (!File.Exists(file))
					return Results.NotFound();
				var entry = XElement.Load(file);
				if (entry.Attribute("DataServerUrl") == null)
					entry.SetAttributeValue("DataServerUrl", $"{request.Scheme}://{request.Host}/data/{id}");
				return Results.Text(entry.ToString(), "application/xml");
			});
			app.MapGet("/data/{id}/configuration", (string id, HttpRequest request) =>
			{
				var folder = Path.Combine(Base(id), "Configuration");
				if (!Directory.Exists(folder))
					return Results.NotFound();
				var auth = Path.Combine(Base(id), "auth.txt");
				if (File.Exists(auth) && request.Headers.Authorization != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(File.ReadAllText(auth).Trim())))
					return Results.Unauthorized();
				var zip = new MemoryStream();
				ZipFile.CreateFromDirectory(folder, zip);
				return Results.Bytes(zip.ToArray(), "application/zip");
			});
			app.MapGet("/data/{id}/version", (string id) =>
			{
				var file = Path.Combine(Program.DataDir, "version.txt");
				return Directory.Exists(Base(id)) && File.Exists(file) ? Results.Text(File.ReadAllText(file).Trim()) : Results.NotFound();
			});
			app.MapPost("/statistics", async (HttpRequest request) =>
			{
				var folder = Directory.CreateDirectory(Path.Combine(Program.DataDir, "statistics")).FullName;
				using var file = File.Create(Path.Combine(folder, DateTime.UtcNow.Ticks + ".json"));
				await request.Body.CopyToAsync(file);
				return Results.Ok();
			});
		}
	}
}
