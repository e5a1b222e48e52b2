// Stand-in for the app's servers (manager, data, cloud, update, integrations, crash logs, statistics, licence) on 127.0.0.1.
// Usage: AppServer --urls http://127.0.0.1:PORT --data DIR
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace AppServer
{
	static class Program
	{
		public static string DataDir;

		static void Main(string[] args)
		{
			int i = Array.IndexOf(args, "--data");
			DataDir = i >= 0 ? args[i + 1] : ".";
			var app = WebApplication.CreateBuilder(args).Build();
			Bases.Map(app);
			Updates.Map(app);
			Cloud.Map(app);
			Crashes.Map(app);
			Integrations.Map(app);
			app.Run();
		}

		/// <summary>The file NAME (a name only, no folders) of FOLDER; 404 when there is none.</summary>
		internal static IResult FileIn(string folder, string name, string contentType)
		{
			var path = Path.GetFullPath(Path.Combine(folder, Path.GetFileName(name)));
			return File.Exists(path) ? Results.File(path, contentType) : Results.NotFound();
		}
	}
}
