// Stand-in for the app's servers (manager, data, cloud, update, integrations, crash logs, statistics, licence) on 127.0.0.1.
// Usage: AppServer --urls http://127.0.0.1:PORT --data DIR
using System;
using Microsoft.AspNetCore.Builder;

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
	}
}
