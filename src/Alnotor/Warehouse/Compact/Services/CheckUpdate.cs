using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public static partial class CheckUpdate
	{
		public static event System.ComponentModel.AsyncCompletedEventHandler DownloadComplete;
		public static event System.Net.DownloadProgressChangedEventHandler DownloadProgress;
		public static event EventHandler PluginsUpdateAvailable;
		public static event EventHandler UpdateAvailable;
		public static event EventHandler UpdateUnavailable;
		/// <summary>Checks the update server; userAsked also raises UpdateUnavailable when nothing is newer.</summary>
		public static void CheckForUpdates(bool userAsked) { throw new System.NotImplementedException(); }
		public static void Download(string url, string fileName) { throw new System.NotImplementedException(); }
		public static void DownloadChunked(string url, string fileName, System.Threading.CancellationToken token) { throw new System.NotImplementedException(); }
		public class SoftwareVersionDescription
		{
			public string FilePath { get; }
			public bool Forced { get; }
			public string ProductName { get; }
			public DateTime ReleaseDate { get; }
			public Version Version { get; }
		}
	}
}
