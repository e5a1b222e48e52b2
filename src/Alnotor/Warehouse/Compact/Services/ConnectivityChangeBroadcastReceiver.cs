/*
 * Logs network connectivity broadcasts. When the noConnectivity extra is absent or false, it asks
 * ExchangeIntentService to retry.
 */
using Alnotor.Warehouse.Compact.Exchanging;
using Android.Content;

namespace Alnotor.Warehouse.Compact.Services
{
	public class ConnectivityChangeBroadcastReceiver : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			bool lost = intent.GetBooleanExtra("noConnectivity", false);
			Log.Write(lost ? "Network connection lost" : "Network connection available", Log.LogType.Info);
			if (!lost)
				ExchangeIntentService.Retry();
		}
	}
}
