// Stand-in for the app's servers: manager (registry entries of bases), data server (a base's configuration,
// the server version) and statistics. Data folder (Program.DataDir):
//   bases/<id>/AppInfo.xml       the base's registry entry; DataServerUrl defaults to this server's /data/<id>
//   bases/<id>/Configuration/    the base's configuration folder, served as a zip (Configuration.xml, BrandName.txt, ...)
//   bases/<id>/auth.txt          optional "login:<MD5 hex of the password>": the configuration then asks for that Basic authorization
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
		internal static string Base(string id) => Path.Combine(Program.DataDir, "bases", Path.GetFileName(id));

		/// <summary>The Authorization header the base's auth.txt asks for; null when the base has no auth.txt.</summary>
		internal static string BasicAuthorization(string folder)
		{
			var auth = Path.Combine(folder, "auth.txt");
			return File.Exists(auth) ? "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(File.ReadAllText(auth).Trim())) : null;
		}

		/// <summary>The base's Configuration folder as a zip.</summary>
		internal static IResult ConfigurationZip(string folder)
		{
			var zip = new MemoryStream();
			ZipFile.CreateFromDirectory(Path.Combine(folder, "Configuration"), zip);
			return Results.Bytes(zip.ToArray(), "application/zip");
		}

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
				var folder = Base(id);
				if (!Directory.Exists(Path.Combine(folder, "Configuration")))
					return Results.NotFound();
				var credentials = BasicAuthorization(folder);
				if (credentials != null && request.Headers.Authorization != credentials)
					return Results.Unauthorized();
				return ConfigurationZip(folder);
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
