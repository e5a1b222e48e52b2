using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alnotor.Warehouse.Compact.Services;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class UpdateTests
	{
		/// <summary>A device whose settings point at an AppServer serving dataDir; returns the server process.</summary>
		internal static Process Serve(Device device, string dataDir)
		{
			var (process, url) = Device.StartServer(dataDir);
			Directory.CreateDirectory(device.MainPath);
			File.WriteAllText(Path.Combine(device.MainPath, "settings.xml"),
				File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml")).Replace("http://127.0.0.1:5080", url));
			return process;
		}

		[Fact]
		public void NewerAppIsOfferedDownloadedForInstallAndCanBeSkipped()
		{
			using var device = new Device();
			var server = Directory.CreateTempSubdirectory("server").FullName;
			Directory.CreateDirectory(Path.Combine(server, "updates"));
			File.WriteAllBytes(Path.Combine(server, "updates", "com.alnotor.android.MobileSMARTS.v3_3.6.0.0.apk"), new byte[300000]);
			using var process = Serve(device, server);
			try
			{
				var (_, output) = device.Run("tap Accept\nexpect from version 3.5.0.0 to 3.6.0.0 is available\ntap Yes\nwait 2000", "--grant", "all");
				Assert.Contains("[intent] android.intent.action.VIEW content://com.alnotor.android.MobileSMARTS.v3.provider/", output);
				Assert.Equal(300000, new FileInfo(Path.Combine(device.MainPath, "Updates", "update.apk")).Length);
				(_, output) = device.Run("expect is available\ntap Do not ask again\nwait 500", "--grant", "all");
				(_, output) = device.Run("wait 5000", "--grant", "all");
				Assert.DoesNotContain("is available", output);
			}
			finally
			{
				process.Kill();
				Directory.Delete(server, true);
			}
		}

		static CheckUpdate.SoftwareVersionDescription D(string product, string version, bool forced = false)
			=> new CheckUpdate.SoftwareVersionDescription(product, Version.Parse(version), "u", forced, DateTime.Today);

		[Fact]
		public void NewestIsTheHighestNewerVersionAndForcedWhenASkippedOneIs()
		{
			var installed = new Dictionary<string, Version> { ["app"] = new Version(3, 4), ["plug"] = new Version(1, 0, 0, 0) };
			var newest = CheckUpdate.Newest(new[] { D("app", "3.4.0.0"), D("app", "3.5.0.1", true), D("app", "3.6"), D("plug", "1.0"), D("other", "9.0") }, installed);
			var app = Assert.Single(newest);
			Assert.Equal(new Version(3, 6), app.Version);
			Assert.True(app.Forced);
		}

		/// <summary>A one-shot HTTP server: answers the first request with head and bodyBytes bytes, then holds the connection.</summary>
		static string Serve(string head, int bodyBytes)
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Task.Run(() =>
			{
				using var client = listener.AcceptTcpClient();
				var stream = client.GetStream();
				stream.Read(new byte[8192]);
				stream.Write(Encoding.ASCII.GetBytes(head + "\r\n\r\n"));
				stream.Write(new byte[bodyBytes]);
				Thread.Sleep(5000);
				listener.Stop();
			});
			return $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/update.apk";
		}

		static AsyncCompletedEventArgs Download(string url, string file, CancellationTokenSource cancel)
		{
			var done = new TaskCompletionSource<AsyncCompletedEventArgs>();
			AsyncCompletedEventHandler complete = (s, e) => done.TrySetResult(e);
			DownloadProgressChangedEventHandler progress = (s, e) => cancel.Cancel();
			CheckUpdate.DownloadComplete += complete;
			CheckUpdate.DownloadProgress += progress;
			try
			{
				CheckUpdate.DownloadChunked(url, file, cancel.Token);
				Assert.True(done.Task.Wait(20000));
				return done.Task.Result;
			}
			finally
			{
				CheckUpdate.DownloadComplete -= complete;
				CheckUpdate.DownloadProgress -= progress;
			}
		}

		[Fact]
		public void DownloadReportsAServerError()
		{
			var e = Download(Serve("HTTP/1.1 404 Not Found\r\nContent-Length: 0", 0), Path.GetTempFileName(), new CancellationTokenSource());
			Assert.False(e.Cancelled);
			Assert.IsType<WebException>(e.Error);
		}

		[Fact]
		public void DownloadStopsWhenCancelled()
		{
			string file = Path.GetTempFileName();
			var e = Download(Serve("HTTP/1.1 200 OK\r\nContent-Length: 10000000", 20000), file, new CancellationTokenSource());
			Assert.True(e.Cancelled);
		}
	}
}
