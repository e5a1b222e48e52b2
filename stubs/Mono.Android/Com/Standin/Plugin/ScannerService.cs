// Stand-in for another program: the stand-in device's plugin app (package com.standin.plugin, installed by the
// launcher's --package com.standin.plugin). Its service answers the intent com.standin.plugin.SCANNER; while an app is
// bound to it, it passes on each barcode of the device's scanner service as "com.standin.plugin.SCANNER.BARCODE".
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Com.Standin.Plugin
{
	public sealed class ScannerService : BroadcastReceiver
	{
		public const string Package = "com.standin.plugin", Action = "com.standin.plugin.SCANNER", Name = Package + ".ScannerService";
		static readonly ScannerService relay = new ScannerService();
		static int bound;

		/// <summary>PackageManager.QueryIntentServices: the plugin's service when it is installed and the intent names it.</summary>
		public static IList<ResolveInfo> Query(Intent intent)
		{
			var list = new List<ResolveInfo>();
			if (System.Array.IndexOf(Host.Packages, Package) >= 0 && (intent.Action == Action || intent.Component?.PackageName == Package))
				list.Add(new ResolveInfo { ServiceInfo = new ServiceInfo { PackageName = Package, Name = Name } });
			return list;
		}

		/// <summary>Context.BindService: connects on the main thread.</summary>
		public static bool Bind(Intent intent, IServiceConnection connection)
		{
			if (Query(intent).Count == 0)
				return false;
			if (bound++ == 0)
				Host.Register(relay, new IntentFilter("com.standin.scanner.ACTION_DECODE"));
			Host.Post(() => connection.OnServiceConnected(new ComponentName(Package, Name), new Android.OS.Binder()));
			return true;
		}

		/// <summary>Context.UnbindService.</summary>
		public static void Unbind(IServiceConnection connection)
		{
			if (--bound == 0)
				Host.Unregister(relay);
		}

		public override void OnReceive(Context context, Intent intent) => Host.SendBroadcast(new Intent(Action + ".BARCODE").PutExtra("barcode_string", intent.GetStringExtra("barcode_string")));
	}
}
