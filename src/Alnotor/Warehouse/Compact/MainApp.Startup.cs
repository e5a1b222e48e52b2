/*
 * Start-up steps and version helpers. StartupInitializeFirst runs in the background: it creates
 * the main folder, then loads the default configuration, logger and serializer. StartupInitialize
 * then checks that LaunchDirectory can be written, records the version in the preferences and
 * starts a single update check per process. ProgramVersion is read from the package once and
 * cached.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Alnotor.Compact.Hardware;
using Alnotor.CompactForms;
using Alnotor.Infrastructure;
using Alnotor.Warehouse.Compact.Services;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		private static string _programVersion;
		private static bool _updateCheckStarted;

		/// <summary>The package version as the manifest gives it, e.g. "3.3.0.1 beta".</summary>
		public static string ProgramVersion
		{
			get
			{
				if (_programVersion == null)
				{
					// Falls back to Common.Context when MainApp has no context yet.
					var context = Context ?? Common.Context;
					_programVersion = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
				}
				return _programVersion;
			}
		}

		/// <summary>Only the numeric part of <see cref="ProgramVersion"/>.</summary>
		public static string ProgramVersionOnly => VersionOnly(ProgramVersion);

		/// <summary>Whether the device wants the bottom panel; set from the device's preference.</summary>
		public static bool ShowBottomPanel { get; set; }

		public static string VersionOnly(string version)
		{
			var match = Regex.Match(version ?? "", @"\d+(\.\d+){1,3}");
			return match.Success ? match.Value : "0.0";
		}

		public static Version GetVersion()
		{
			return Version.Parse(ProgramVersionOnly);
		}

		public static void RegisterDeviceId()
		{
			string id = CommonDevice.GetDeviceId();
			Log.Write("Device id: " + id, Log.LogType.Info);
			// A null id writes an empty file.
			File.WriteAllText(Path.Combine(PathConfiguration.MainPath, "DeviceId.txt"), id ?? "");
		}

		public static Task StartupInitializeFirst(Android.Content.Context context)
		{
			return Task.Run(() =>
			{
				Directory.CreateDirectory(PathConfiguration.MainPath);
				LoadDefaultConfiguration(context);
				InitLogger(context);
				InitSerializer();
			});
		}

		/// <summary>Returns false on a fatal error: then either Session["startupExit"] is set or CurrentApp is left for diagnostics.</summary>
		public static bool StartupInitialize()
		{
			try
			{
				Directory.CreateDirectory(LaunchDirectory);
				// Writing and deleting a probe file makes an unwritable launch folder fail here,
				// at start-up.
				string probe = Path.Combine(LaunchDirectory, ".probe");
				File.WriteAllText(probe, "");
				File.Delete(probe);
				Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Context ?? Common.Context).Edit().PutString("last_Version", ProgramVersionOnly).Commit();
				// The flag keeps later calls from starting a second update check.
				if (!_updateCheckStarted)
				{
					_updateCheckStarted = true;
					Task.Run(() => CheckUpdate.CheckForUpdates(false));
				}
				return true;
			}
			catch (Exception e)
			{
				Log.Write("Start-up initialization failed", e, Log.LogType.Error);
				FormStack.Session["startupError"] = e.Message;
				try
				{
					// Looks up the session's base to diagnose the error against; a failure here is
					// only logged.
					CurrentApp = GetAppInfo();
				}
				catch (Exception ex)
				{
					Log.Write("Start-up: no base to diagnose", ex);
				}
				// With no base to diagnose, startupExit asks the caller to quit.
				if (CurrentApp == null)
					FormStack.Session["startupExit"] = true;
				return false;
			}
		}
	}
}
