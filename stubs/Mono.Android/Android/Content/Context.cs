// Android stand-in.
using System.IO;
using Android.App;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string LocationService = "location";
		public const string WifiService = "wifi";
		public abstract Context ApplicationContext { get; }
		public abstract Android.OS.Looper MainLooper { get; }
		public abstract Android.Content.PM.PackageManager PackageManager { get; }
		public abstract string PackageName { get; }
		public abstract Android.Content.Res.Resources Resources { get; }
		public abstract Android.Content.Res.Resources.Theme Theme { get; }
		public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();
		public ContentResolver ContentResolver { get; } = new ContentResolver();
		public Java.IO.File FilesDir => new Java.IO.File(Directory.CreateDirectory(Path.Combine(Host.Data, "files")).FullName);
		public abstract ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode);
		public abstract Java.Lang.Object GetSystemService(string name);
		public abstract void SetTheme(int resid);
		public abstract void StartActivity(Intent intent);
		public abstract ComponentName StartForegroundService(Intent service);
		public abstract ComponentName StartService(Intent service);
		public abstract bool StopService(Intent service);
		/// <summary>
		/// The receiver goes to Host's list; null is returned even for sticky broadcasts.
		/// </summary>
		public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
		{
			Host.Register(receiver, filter);
			return null;
		}
		public void UnregisterReceiver(BroadcastReceiver receiver) => Host.Unregister(receiver);
		public void SendBroadcast(Intent intent)
		{
			Host.Print("[broadcast] " + intent);
			Host.SendBroadcast(intent);
		}
		/// <summary>
		/// Every bind goes to ScannerService, whatever the intent names; flags are ignored.
		/// </summary>
		public bool BindService(Intent service, IServiceConnection conn, Bind flags) => Com.Standin.Plugin.ScannerService.Bind(service, conn);
		public void UnbindService(IServiceConnection conn) => Com.Standin.Plugin.ScannerService.Unbind(conn);
	}
}
