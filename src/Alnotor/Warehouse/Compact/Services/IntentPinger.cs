using System;
using System.Threading;
using Android.Content;

namespace Alnotor.Warehouse.Compact.Services
{
	/// <summary>Pings the install helper's app-life monitor while the app runs in kiosk mode, so that it does not restart the app.</summary>
	public static class IntentPinger
	{
		const int Period = 30000;
		static Timer _timer;

		public static void Start()
		{
			_timer ??= new Timer(_ => Ping(), null, 0, Period);
		}

		public static void Stop()
		{
			_timer?.Dispose();
			_timer = null;
		}

		static void Ping()
		{
			try
			{
				Android.App.Application.Context.StartService(new Intent("com.alnotor.installhelper.PING")
					.SetComponent(new ComponentName("com.alnotor.android.AdminInstallHelper", "com.alnotor.installhelper.AppLifeMonitor")));
			}
			catch (Exception e)
			{
				Log.Write("App-life monitor ping failed", e);
			}
		}
	}
}
