// Android stand-in. Every context talks to the one stand-in device (Host).
using System.Collections.Generic;
using Android.App;

namespace Android.Content
{
	public class ContextWrapper : Context
	{
		static readonly Android.Content.Res.Resources resources = new Android.Content.Res.Resources();
		public override Context ApplicationContext => Host.App;
		public override Android.OS.Looper MainLooper => Android.OS.Looper.MainLooper;
		public override Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.DevicePackageManager();
		public override string PackageName => Host.Package;
		public override Android.Content.Res.Resources Resources => resources;
		public override Android.Content.Res.Resources.Theme Theme { get; } = new Android.Content.Res.Resources.Theme();
		public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferencesFile.Get(name);
		public override Java.Lang.Object GetSystemService(string name) => Host.Services.GetValueOrDefault(name);
		/// <summary>
		/// The theme id is ignored.
		/// </summary>
		public override void SetTheme(int resid) { }
		public override void StartActivity(Intent intent) => Host.StartActivity(intent, null, -1);
		public override ComponentName StartForegroundService(Intent service) => StartService(service);
		/// <summary>
		/// Only prints and echoes the intent's Component; no service starts, and StopService always
		/// returns false.
		/// </summary>
		public override ComponentName StartService(Intent service)
		{
			Host.Print("[intent] start service " + service);
			return service.Component;
		}
		public override bool StopService(Intent service)
		{
			Host.Print("[intent] stop service " + service);
			return false;
		}
	}
}
