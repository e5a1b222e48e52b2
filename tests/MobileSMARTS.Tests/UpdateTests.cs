using System;
using System.Collections.Generic;
using System.ComponentModel;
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
