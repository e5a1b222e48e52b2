/*
 * Asks an update server for newer versions of this app and of other installed packages, and
 * downloads files while raising progress events. CheckForUpdates sends every installed package
 * whose version parses to UpdateServerUrl/updates. Newest then keeps the top offer per product
 * above its installed version. UpdateAvailable fires for this app, and PluginsUpdateAvailable
 * fires for the other products. DownloadChunked streams a file through a WebClient subclass that
 * keeps the response, so a cancellation token can close it. All events are static, so every
 * handler sees every check and download.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using Alnotor.Infrastructure.Data;

namespace Alnotor.Warehouse.Compact.Services
{
	public static partial class CheckUpdate
	{
		public static event AsyncCompletedEventHandler DownloadComplete;
		public static event DownloadProgressChangedEventHandler DownloadProgress;
		public static event EventHandler PluginsUpdateAvailable;
		public static event EventHandler UpdateAvailable;
		public static event EventHandler UpdateUnavailable;

		/// <summary>Checks the update server; userAsked also raises UpdateUnavailable when nothing is newer.</summary>
		public static void CheckForUpdates(bool userAsked)
		{
			try
			{
				var context = Android.App.Application.Context;
				var installed = context.PackageManager.GetInstalledPackages(0).Where(p => Version.TryParse(p.VersionName, out _))
					.GroupBy(p => p.PackageName).ToDictionary(g => g.Key, g => Version.Parse(g.First().VersionName));
				// MainApp.GetVersion sets the app's own entry, so the app is compared even when
				// its VersionName does not parse.
				installed[context.PackageName] = MainApp.GetVersion();
				string url = MainApp.Configuration.AppSettings["UpdateServerUrl"].TrimEnd('/') + "/updates?"
					+ string.Join("&", installed.Select(p => Uri.EscapeDataString(p.Key) + "=" + p.Value));
				var offered = DataStorage.Invoke("CheckUpdates", () => JsonSerializer.Deserialize<SoftwareVersionDescription[]>(
					DataStorage.Send(HttpMethod.Get, url), new JsonSerializerOptions(JsonSerializerDefaults.Web)));
				var newest = Newest(offered, installed);
				var app = newest.FirstOrDefault(d => d.ProductName == context.PackageName);
				string skipped = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(context).GetString("LastCheckUpdateVersion", null);
				// The app's update is offered when it is forced, when the user asked, or when its
				// version differs from the one stored as LastCheckUpdateVersion.
				if (app != null && (app.Forced || userAsked || $"{app.Version}" != skipped))
					UpdateAvailable?.Invoke(app, EventArgs.Empty);
				else if (userAsked)
					UpdateUnavailable?.Invoke(null, EventArgs.Empty);
				// Every other entry counts as a plugin update; when app is null, all entries are
				// kept.
				var plugins = newest.Where(d => d != app).ToArray();
				if (plugins.Length > 0)
					PluginsUpdateAvailable?.Invoke(plugins, EventArgs.Empty);
			}
			catch (Exception e)
			{
				// Any failure is only logged, and no event is raised for that check, not even
				// UpdateUnavailable.
				Log.Write("Update check failed", e);
			}
		}

		/// <summary>Per installed product, the newest offered version above the installed one; forced when any skipped-over version is.</summary>
		public static SoftwareVersionDescription[] Newest(IEnumerable<SoftwareVersionDescription> offered, IDictionary<string, Version> installed)
		{
			// Offers for products that are not installed are dropped, as are offers at or below
			// the installed version.
			return offered.Where(d => installed.TryGetValue(d.ProductName, out var v) && Full(d.Version) > Full(v))
				.GroupBy(d => d.ProductName).Select(g =>
				{
					var top = g.OrderByDescending(d => Full(d.Version)).First();
					// Forced comes from the whole group: installed 1.0 with offers 1.1 (forced)
					// and 1.2 (not forced) gives 1.2 marked forced.
					return new SoftwareVersionDescription(top.ProductName, top.Version, top.FilePath, g.Any(d => d.Forced), top.ReleaseDate);
				}).ToArray();
		}

		static Version Full(Version v)
		{
			// Unset Build and Revision are -1, so "1.2" would rank below "1.2.0"; mapping them to
			// 0 makes the two equal, and that version is not offered.
			return new Version(v.Major, v.Minor, Math.Max(0, v.Build), Math.Max(0, v.Revision));
		}

		public static void Download(string url, string fileName)
		{
			DownloadChunked(url, fileName, CancellationToken.None);
		}

		/// <summary>Writes the file as it arrives; raises DownloadProgress per chunk and DownloadComplete at the end (Cancelled, the file deleted, when the token fires).</summary>
		public static void DownloadChunked(string url, string fileName, CancellationToken token)
		{
			var client = new Client();
			var registration = token.Register(() =>
			{
				// CancelAsync together with disposing the kept response stops a transfer that is
				// blocked on reading.
				client.CancelAsync();
				client.Response?.Dispose();
			});
			client.DownloadProgressChanged += (s, e) => DownloadProgress?.Invoke(null, e);
			client.DownloadFileCompleted += (s, e) =>
			{
				// The completion handler owns the cleanup, so the registration and client are
				// released once per download.
				registration.Dispose();
				client.Dispose();
				if (e.Cancelled)
					System.IO.File.Delete(fileName);
				// Web errors that are not cancellations are wrapped in ExtendedWebException; other
				// results pass through unchanged.
				DownloadComplete?.Invoke(null, e.Error is WebException w && !e.Cancelled ? new AsyncCompletedEventArgs(new Alnotor.Infrastructure.ExtendedWebException(w), false, null) : e);
			};
			try
			{
				client.DownloadFileAsync(new Uri(url), fileName);
			}
			catch (Exception e)
			{
				// A synchronous failure, such as a malformed URL, is also reported through
				// DownloadComplete.
				registration.Dispose();
				DownloadComplete?.Invoke(null, new AsyncCompletedEventArgs(e, false, null));
			}
		}

		class Client : WebClient
		{
			public WebResponse Response;

			/// <summary>
			/// Keeps the response so that the cancellation callback can dispose it.
			/// </summary>
			protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result) => Response = base.GetWebResponse(request, result);
		}

		/// <summary>
		/// One offered product version; System.Text.Json fills it through the constructor, matching
		/// its parameters to JSON property names.
		/// </summary>
		public class SoftwareVersionDescription
		{
			public SoftwareVersionDescription(string productName, Version version, string filePath, bool forced, DateTime releaseDate)
			{
				ProductName = productName;
				Version = version;
				FilePath = filePath;
				Forced = forced;
				ReleaseDate = releaseDate;
			}

			public string FilePath { get; }
			public bool Forced { get; }
			public string ProductName { get; }
			public DateTime ReleaseDate { get; }
			public Version Version { get; }
		}
	}
}
