/*
 * Handles the open base: it keeps CurrentApp and ApplicationId in step, finds the base the session
 * names, clears the user and data state, refreshes the registry entry from the manager server, and
 * fetches and loads the configuration. SelectApp downloads the zipped configuration from the data
 * server unless quick is set and a local copy exists, then loads whatever Configuration.xml is on
 * disk and reports through the callback; on failure it leaves the message in
 * Session["startupError"].
 */
using System;
using System.IO;
using System.IO.Compression;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Exchanging;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;
using Alnotor.Warehouse.Compact.Services;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		/// <summary>The base's configuration file (Environment.Load) in its ConfigurationPath.</summary>
		public const string ConfigurationFileName = "Configuration.xml";

		static AppInstanceInfo _currentApp;

		public static string ApplicationId { get; set; }

		public static AppInstanceInfo CurrentApp
		{
			get => _currentApp;
			set
			{
				// ApplicationId follows the Id on every set; null clears both.
				_currentApp = value;
				ApplicationId = value?.Id;
			}
		}

		public static DataStorageService DataStorageService { get; } = new DataStorageService();

		/// <summary>Set when the open base's configuration file cannot be read (ShowErrorForm shows it).</summary>
		internal static string ConfigurationError { get; set; }

		public static void InitSerializer()
		{
			DataExchanging.Serializer = new ExchangeSerializer();
		}

		public static AppInstanceInfo GetAppInfo()
		{
			var id = FormStack.Session.GetString("AppId");
			// needAll is true, so a base whose configuration was never downloaded is still found;
			// an empty AppId gives null.
			return string.IsNullOrEmpty(id) ? null : AppInstanceInfo.SearchEarlyConnectedApps(true).FindById(id);
		}

		public static void DeinitializeAllDataAndServices()
		{
			CurrentUser = null;
			CurrentWarehouse = null;
			ConfigurationError = null;
			DataStorageService.ResetDataService();
			Rebranding.HasBrandNameApplied = false;
		}

		/// <summary>Asks the base's manager server for a fresh registry entry; offline keeps the old one.</summary>
		public static AppInstanceInfo RefreshAppInfo(AppInstanceInfo info, bool throwOnError)
		{
			if (string.IsNullOrEmpty(info.MSServerAddress))
				return info;
			try
			{
				var service = ManagerService.GetService("http://" + info.MSServerAddress);
				service.Timeout = 5000;
				var fresh = (AppInstanceInfo)DataExchanging.Serializer.Deserialize(service.GetServerAppInstanceById(info.Id));
				// The server's entry lacks the local fields, so they are carried over;
				// HasServerAuth is OR-ed so that a credentials requirement learned here survives
				// the refresh.
				fresh.MSServerAddress = info.MSServerAddress;
				fresh.ConfigurationPath = info.ConfigurationPath;
				fresh.DocumentsPath = info.DocumentsPath;
				fresh.HasServerAuth |= info.HasServerAuth;
				fresh.Save();
				return fresh;
			}
			catch (Exception ex)
			{
				Log.Write("RefreshAppInfo " + info.Id, ex);
				if (throwOnError)
					throw;
				// Offline or on a bad answer, the old entry comes back unchanged.
				return info;
			}
		}

		/// <summary>Downloads the base's configuration into ConfigurationPath and loads it; offline loads the last copy.</summary>
		public static void SelectApp(AppInstanceInfo info, Action<bool> callback, bool quick)
		{
			ConfigurationError = null;
			string error = null;
			var file = Path.Combine(info.ConfigurationPath, ConfigurationFileName);
			// Example: quick with Configuration.xml present skips the download; quick without it,
			// or not quick, downloads. With no DataServerUrl only the local copy can be loaded.
			if (!string.IsNullOrEmpty(info.DataServerUrl) && !(quick && File.Exists(file)))
			{
				if (AuthorizationService.IsForceAuth)
					info.Credentials = AuthorizationService.ForceAuthCredentials;
				try
				{
					// The archive is extracted over ConfigurationPath, overwriting files of the
					// same name.
					using var zip = new ZipArchive(new MemoryStream(DataStorageService.Get(info, "configuration")));
					zip.ExtractToDirectory(info.ConfigurationPath, true);
				}
				catch (UnauthorizedAccessException)
				{
					// A refusal marks the base as needing credentials and saves it once, then
					// rethrows instead of falling back to the local copy.
					if (!info.HasServerAuth)
					{
						info.HasServerAuth = true;
						info.Save();
					}
					throw;
				}
				catch (Exception ex)
				{
					Log.Write("SelectApp: download of " + info.Id, ex);
					// A download error is only remembered; any local copy is still tried below.
					error = string.Format(LR.Get("The data server is not available: {0}"), ex.Message);
				}
			}
			if (File.Exists(file))
			{
				try
				{
					Environment.Load(file);
					// Returning here drops any download error, since the last copy loaded.
					callback(true);
					return;
				}
				catch (Exception ex)
				{
					Log.Write("SelectApp: configuration of " + info.Id, ex);
					// ConfigurationError is set only for a file that exists but can't be loaded.
					error = ConfigurationError = string.Format(LR.Get("The configuration of the base cannot be read: {0}"), ex.Message);
				}
			}
			// With no file, the download error is shown if there was one, otherwise the
			// no-configuration text.
			FormStack.Session["startupError"] = error ?? LR.Get("The base has no configuration.");
			callback(false);
		}
	}
}
