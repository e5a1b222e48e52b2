using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Alnotor.Compact.Hardware;
using Alnotor.CompactForms;
using Alnotor.Infrastructure;
using Alnotor.Infrastructure.Data;
using Android.Content;

namespace Alnotor.Warehouse.Compact.CrashDetect
{
	/// <summary>A "running" marker set while the app is in front and cleared when it leaves cleanly; found set at start = the last run crashed.</summary>
	public static class CrashDetector
	{
		static bool? _crashed;

		public static event EventHandler CrashLogsSendingCompleteOrCanceled;

		static ISharedPreferences Marker(Context context)
		{
			var prefs = context.GetSharedPreferences("crashDetector", FileCreationMode.Private);
			_crashed ??= prefs.GetBoolean("running", false);
			return prefs;
		}

		public static bool IsCrashedPreviously(Context context)
		{
			Marker(context);
			return _crashed.Value;
		}

		public static void OnApplicationClosing(Context context)
		{
			Marker(context).Edit().PutBoolean("running", false).Commit();
		}

		public static void OnApplicationStarting(Context context)
		{
			Marker(context).Edit().PutBoolean("running", true).Commit();
		}

		/// <summary>Asks whether to send the logs; Yes uploads them with the base's info. Either way raises
		/// CrashLogsSendingCompleteOrCanceled with the bundle as sender.</summary>
		public static void SendCrashLogs(Context context, Android.OS.Bundle bundle, object arg3, string appFolderPath, string appInfoPath)
		{
			MessageBox.Show(LR.Get("The app closed unexpectedly last time. Send the logs to help fix the problem?"), LR.Get("Crash logs"),
				MessageBoxButtons.YesNo, new[] { LR.Get("Yes"), LR.Get("No") }, result => Task.Run(() =>
				{
					if (result == DialogResult.Yes)
					{
						try
						{
							Upload(appFolderPath, appInfoPath);
							Log.Write("Crash logs sent", Log.LogType.Info);
						}
						catch (Exception e)
						{
							Log.Write("Sending crash logs failed", e);
						}
					}
					_crashed = false;
					FormStack.InvokeIfNeeded(() => CrashLogsSendingCompleteOrCanceled?.Invoke(bundle, EventArgs.Empty), false);
				}));
		}

		static void Upload(string appFolderPath, string appInfoPath)
		{
			FormStack.OwnerForm?.DumpLogcat();
			string root = PathConfiguration.MainPath;
			var files = Directory.GetFiles(root, "*", SearchOption.AllDirectories).AsEnumerable();
			if (Directory.Exists(appFolderPath))
				files = files.Concat(Directory.GetFiles(appFolderPath, "*", SearchOption.AllDirectories));
			files = files.Where(f => f.EndsWith(".log") || Path.GetFileName(f).StartsWith("log"));
			files = files.Concat(Directory.Exists(appInfoPath) ? Directory.GetFiles(appInfoPath, "AppInfo*", SearchOption.AllDirectories)
				: File.Exists(appInfoPath) ? new[] { appInfoPath } : new string[0]);
			var zip = new MemoryStream();
			using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
			{
				foreach (var file in files.Select(Path.GetFullPath).Distinct())
				{
					using var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
					using var entry = archive.CreateEntry(Path.GetRelativePath(root, file).Replace("..", "_")).Open();
					source.CopyTo(entry);
				}
			}
			string url = MainApp.Configuration.AppSettings["CrashLogServerUrl"].TrimEnd('/') + "/crashes?device=" + Uri.EscapeDataString(CommonDevice.GetDeviceId() ?? "");
			DataStorage.Invoke("SendCrashLogs", () => DataStorage.Http.PostAsync(url, new ByteArrayContent(zip.ToArray())).GetAwaiter().GetResult().EnsureSuccessStatusCode());
		}
	}
}
