// Stand-in for another program: the stand-in device's plugin app (--package com.standin.plugin). Its service answers
// com.standin.plugin.SCANNER; while bound, it passes on the scanner's barcodes as com.standin.plugin.SCANNER.BARCODE.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Com.Standin.Plugin
{
	public sealed class ScannerService : BroadcastReceiver
	{
		const string Package = "com.standin.plugin", Action = Package + ".SCANNER", Service = Package + ".ScannerService";
		static readonly ScannerService relay = new ScannerService();
		static int bound;

		/// <summary>PackageManager.QueryIntentServices.</summary>
		public static IList<ResolveInfo> Query(Intent intent)
		{
			var list = new List<ResolveInfo>();
			if (System.Array.IndexOf(Host.Packages, Package) >= 0 && (intent.Action == Action || intent.Component?.PackageName == Package))
				list.Add(new ResolveInfo { ServiceInfo = new ServiceInfo { PackageName = Package, Name = Service } });
			return list;
		}

		/// <summary>Context.BindService: connects on the main thread.</summary>
		public static bool Bind(Intent intent, IServiceConnection connection)
		{
			if (Query(intent).Count == 0)
				return false;
			if (bound++ == 0)
				Host.Register(relay, new IntentFilter("com.standin.scanner.ACTION_DECODE"));
			Host.Post(() => connection.OnServiceConnected(new ComponentName(Package, Service), new Android.OS.Binder()));
			return true;
		}

		/// <summary>
		/// Android's unbindService throws for a connection that was never bound, but this stub has
		/// no such check and just lowers the shared bind count.
		/// </summary>
		public static void Unbind(IServiceConnection connection)
		{
			if (--bound == 0)
				Host.Unregister(relay);
		}

		public override void OnReceive(Context context, Intent intent) => Host.SendBroadcast(new Intent(Action + ".BARCODE").PutExtra("barcode_string", intent.GetStringExtra("barcode_string")));
	}
}
