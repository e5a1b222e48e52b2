// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public abstract Context ApplicationContext { get; }
		public abstract Android.OS.Looper MainLooper { get; }
		public abstract Android.Content.PM.PackageManager PackageManager { get; }
		public abstract string PackageName { get; }
		public abstract Android.Content.Res.Resources Resources { get; }
		public abstract Android.Content.Res.Resources.Theme Theme { get; }
		public abstract ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode);
		public abstract Java.Lang.Object GetSystemService(string name);
		public abstract void SetTheme(int resid);
		public abstract void StartActivity(Intent intent);
		public abstract ComponentName StartForegroundService(Intent service);
		public abstract ComponentName StartService(Intent service);
		public abstract bool StopService(Intent service);
	}
}
