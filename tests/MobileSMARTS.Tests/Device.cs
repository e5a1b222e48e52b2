using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace MobileSMARTS.Tests
{
	/// <summary>Runs the launcher as a separate process on a device folder, as a user does.</summary>
	public sealed class Device : IDisposable
	{
		public static readonly string RepoRoot = FindRoot();
		public readonly string Data = Directory.CreateTempSubdirectory("device").FullName;

		/// <summary>The app's folder on the device (PathConfiguration.MainPath).</summary>
		public string MainPath => Path.Combine(Data, "storage", "MobileSMARTS");

		static string FindRoot()
		{
			var dir = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "MobileSMARTS.sln")))
				dir = Path.GetDirectoryName(dir);
			return dir;
		}

		/// <summary>Starts the launcher with the options, feeds it the script and returns its exit code and output.</summary>
		public (int Code, string Output) Run(string script, params string[] options)
		{
			var launcher = Path.Combine(AppContext.BaseDirectory, "Launcher.dll");
			var psi = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			psi.ArgumentList.Add(launcher);
			psi.ArgumentList.Add("--data");
			psi.ArgumentList.Add(Data);
			foreach (var option in options)
				psi.ArgumentList.Add(option);
			using var process = Process.Start(psi);
			var error = process.StandardError.ReadToEndAsync();
			var output = process.StandardOutput.ReadToEndAsync();
			process.StandardInput.Write(script.Replace("\r", "") + "\nquit\n");
			process.StandardInput.Close();
			if (!process.WaitForExit(120000))
				process.Kill(true);
			return (process.ExitCode, output.Result + error.Result);
		}

		/// <summary>Starts the AppServer stand-in on a free loopback port, serving from dataDir; returns its base URL.</summary>
		public static (Process Process, string Url) StartServer(string dataDir)
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var url = "http://127.0.0.1:" + port;
			var dll = Path.Combine(RepoRoot, "stubs", "AppServer", "bin", "Debug", "net10.0", "AppServer.dll");
			var psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
			foreach (var a in new[] { dll, "--urls", url, "--data", dataDir })
				psi.ArgumentList.Add(a);
			var process = Process.Start(psi);
			using var client = new System.Net.Http.HttpClient();
			for (int i = 0; i < 100; i++)
			{
				try { client.GetAsync(url + "/").Wait(); break; }
				catch { System.Threading.Thread.Sleep(100); }
			}
			return (process, url);
		}

		public void Dispose()
		{
			try { Directory.Delete(Data, true); } catch { }
		}
	}
}
