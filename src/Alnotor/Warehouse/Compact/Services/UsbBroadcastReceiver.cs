/*
 * Logs USB broadcasts; a "connected" extra of true makes ExchangeIntentService retry.
 */
using Alnotor.Warehouse.Compact.Exchanging;
using Android.Content;

namespace Alnotor.Warehouse.Compact.Services
{
	public class UsbBroadcastReceiver : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			bool connected = intent.GetBooleanExtra("connected", false);
			Log.Write("USB " + (connected ? "connected" : "disconnected"), Log.LogType.Info);
			if (connected)
				ExchangeIntentService.Retry();
		}
	}
}
