using System;
using System.Threading;
using Alnotor.Warehouse.Compact.Services;

namespace Alnotor.Warehouse.Compact.Exchanging
{
	/// <summary>Periodic exchange with the current base's server (its version, kept in DataStorage.LastServerVersion),
	/// every "exchangeInterval" seconds of the app settings (none when absent); receivers call Retry when the link comes back.</summary>
	public static class ExchangeIntentService
	{
		static Timer _timer;
		static int _interval;

		public static void CheckStart()
		{
			if (_timer == null && int.TryParse(MainApp.Configuration?.AppSettings["exchangeInterval"], out _interval) && _interval > 0)
				_timer = new Timer(_ => Exchange(), null, _interval * 1000, _interval * 1000);
		}

		internal static void Retry()
		{
			_timer?.Change(0, _interval * 1000);
		}

		internal static void Pause()
		{
			_timer?.Change(Timeout.Infinite, Timeout.Infinite);
		}

		internal static void Resume()
		{
			_timer?.Change(_interval * 1000, _interval * 1000);
		}

		static void Exchange()
		{
			var app = MainApp.CurrentApp;
			if (app == null)
				return;
			try
			{
				CheckUpdate.GetServerVersion(app);
			}
			catch (Exception e)
			{
				Log.Write("Exchange with the server failed", e, Log.LogType.Warning);
			}
		}
	}
}
