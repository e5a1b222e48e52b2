/*
 * Tests the update check and download three ways: device sessions against a started server, a
 * check of CheckUpdate.Newest alone, and DownloadChunked against a one-shot TCP server. Server
 * writes the update files, starts the server and points the device's settings at it. Download
 * hooks CheckUpdate's static events for a single call and removes them in finally, so later tests
 * do not get stale handlers.
 */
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
		/// <summary>The AppServer on a temp data folder holding these update files (300 000 bytes each); the device's settings point at it.</summary>
		internal sealed class Server : IDisposable
		{
			/// <summary>
			/// Each Server gets a fresh temp folder, deleted in Dispose.
			/// </summary>
			public readonly string Data = Directory.CreateTempSubdirectory("server").FullName;
			readonly Process process;

			public Server(Device device, params string[] updates)
			{
				Directory.CreateDirectory(Path.Combine(Data, "updates"));
				foreach (var name in updates)
					File.WriteAllBytes(Path.Combine(Data, "updates", name), new byte[300000]);
				string url;
				(process, url) = Device.StartServer(Data);
				Directory.CreateDirectory(device.MainPath);
				// Replaces the default server address in the shipped settings with the started
				// server's url.
				File.WriteAllText(Path.Combine(device.MainPath, "settings.xml"),
					File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml")).Replace("http://127.0.0.1:5080", url));
			}

			public void Dispose()
			{
				// The process is killed before the folder is deleted, since the server uses that
				// folder as its data.
				process.Kill();
				process.Dispose();
				Directory.Delete(Data, true);
			}
		}

		[Fact]
		public void NewerAppIsOfferedDownloadedForInstallAndCanBeSkipped()
		{
			using var device = new Device();
			using var server = new Server(device, "com.alnotor.android.MobileSMARTS.v3_3.6.0.0.apk");
			var (_, output) = device.Run("tap Accept\nexpect from version 3.5.0.0 to 3.6.0.0 is available\ntap Yes\nwait 2000\npause", "--grant", "all");
			Assert.Contains("[intent] android.intent.action.VIEW content://com.alnotor.android.MobileSMARTS.v3.provider/", output);
			Assert.Equal(300000, new FileInfo(Path.Combine(device.MainPath, "Updates", "update.apk")).Length);
			// Do not ask again is chosen on a later run, and the next run with a 5 second wait
			// must show no offer.
			device.Run("expect is available\ntap Do not ask again\nwait 500\npause", "--grant", "all");
			(_, output) = device.Run("wait 5000\npause", "--grant", "all");
			Assert.DoesNotContain("is available", output);
			// An empty .forced file for the same version makes the update forced, which overrides
			// the earlier skip.
			File.WriteAllText(Path.Combine(server.Data, "updates", "com.alnotor.android.MobileSMARTS.v3_3.6.0.0.forced"), "");
			(_, output) = device.Run("expect A forced update to version 3.6.0.0\ntap OK\nwait 2000", "--grant", "all");
			Assert.Contains("update.apk application/vnd.android.package-archive", output);
		}

		[Fact]
		public void DownloadThatCannotStartShowsAnErrorAndClosesTheProgress()
		{
			using var device = new Device();
			using var server = new Server(device, "com.alnotor.android.MobileSMARTS.v3_3.6.0.0.apk", "com.x.plugin_1.1.apk");
			// A plain file at the Updates path leaves no folder to download into, so both the app
			// and plugin downloads fail.
			File.WriteAllText(Path.Combine(device.MainPath, "Updates"), "");
			var (_, output) = device.Run("tap Accept\nexpect is available 20000\ntap Yes\nexpect Error downloading\ntap OK\nexpect version 1.1.\ntap Yes\nexpect Error downloading\ntap OK\nwait 500\nscreen", "--grant", "all", "--package", "com.x.plugin");
			Assert.DoesNotContain("[expect failed]", output);
			// After both errors, the last dump must no longer show the progress dialog.
			Assert.DoesNotContain("Downloading an update", output[output.LastIndexOf("> screen")..]);
		}

		[Fact]
		public void CheckForUpdatesFindsNoNewerAppButANewerPlugin()
		{
			using var device = new Device();
			using var server = new Server(device, "com.x.plugin_1.1.apk");
			var (_, output) = device.Run("tap Accept\nexpect [Menu] 20000\ntap Menu\nexpect Check for updates\ntap Check for updates\nexpect New app version not found.\nexpect version 1.1.", "--grant", "all", "--package", "com.x.plugin");
			Assert.DoesNotContain("[expect failed]", output);
			Assert.Contains("com.x.plugin", output);
		}

		/// <summary>
		/// Fixed url u and today's date, since only product, version and forced matter to Newest.
		/// </summary>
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

		/// <summary>A one-shot HTTP server: answers the first request with head and bodyBytes bytes, 10 000 each 50 ms; sending ends when the client closes.</summary>
		static string Serve(string head, int bodyBytes, out Task sending)
		{
			// Port 0 lets the system pick a free port, read back for the url.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			sending = Task.Run(() =>
			{
				using var client = listener.AcceptTcpClient();
				// The listener stops after the first client, so the server answers a single
				// request.
				listener.Stop();
				var stream = client.GetStream();
				// The request is read once and ignored, since every reply is the same.
				stream.Read(new byte[8192]);
				stream.Write(Encoding.ASCII.GetBytes(head + "\r\n\r\n"));
				// At 10000 bytes every 50 ms, 10000000 bytes would take about 50 seconds, leaving
				// time for a cancel mid-transfer. A write after the client closes throws and
				// faults the task.
				for (int i = 0; i < bodyBytes; i += 10000, Thread.Sleep(50))
					stream.Write(new byte[10000]);
			});
			return $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/update.apk";
		}

		static AsyncCompletedEventArgs Download(string url, string file, CancellationTokenSource cancel)
		{
			var done = new TaskCompletionSource<AsyncCompletedEventArgs>();
			AsyncCompletedEventHandler complete = (s, e) => done.TrySetResult(e);
			// Cancels on the first progress report, so any download that receives body bytes gets
			// cancelled.
			DownloadProgressChangedEventHandler progress = (s, e) => cancel.Cancel();
			CheckUpdate.DownloadComplete += complete;
			CheckUpdate.DownloadProgress += progress;
			try
			{
				CheckUpdate.DownloadChunked(url, file, cancel.Token);
				// Fails if no completion arrives within 5 seconds.
				Assert.True(done.Task.Wait(5000));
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
			var e = Download(Serve("HTTP/1.1 404 Not Found\r\nContent-Length: 0", 0, out _), Path.GetTempFileName(), new CancellationTokenSource());
			Assert.False(e.Cancelled);
			// The error is the extended exception wrapping a WebException for the 404.
			Assert.IsType<WebException>(Assert.IsType<Alnotor.Infrastructure.ExtendedWebException>(e.Error).InnerException);
		}

		[Fact]
		public void DownloadStopsWhenCancelled()
		{
			string file = Path.GetTempFileName();
			var e = Download(Serve("HTTP/1.1 200 OK\r\nContent-Length: 10000000", 10000000, out var sending), file, new CancellationTokenSource());
			Assert.True(e.Cancelled);
			// The partly written target file is removed when the download is cancelled.
			Assert.False(File.Exists(file));
			// Closing the connection makes the server's next write fail, so the sending task ends
			// faulted.
			Assert.ThrowsAny<Exception>(() => sending.Wait(2000));
		}
	}
}
