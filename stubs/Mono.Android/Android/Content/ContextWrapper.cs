// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public class ContextWrapper : Context
	{
		public override Context ApplicationContext { get; }
		public override Android.OS.Looper MainLooper { get; }
		public override Android.Content.PM.PackageManager PackageManager { get; }
		public override string PackageName { get; }
		public override Android.Content.Res.Resources Resources { get; }
		public override Android.Content.Res.Resources.Theme Theme { get; }
		public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) { throw new System.NotImplementedException(); }
		public override Java.Lang.Object GetSystemService(string name) { throw new System.NotImplementedException(); }
		public override void SetTheme(int resid) { throw new System.NotImplementedException(); }
		public override void StartActivity(Intent intent) { throw new System.NotImplementedException(); }
		public override ComponentName StartForegroundService(Intent service) { throw new System.NotImplementedException(); }
		public override ComponentName StartService(Intent service) { throw new System.NotImplementedException(); }
		public override bool StopService(Intent service) { throw new System.NotImplementedException(); }
	}
}
