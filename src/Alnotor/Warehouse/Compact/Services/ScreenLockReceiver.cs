using Alnotor.Compact.Hardware;
using Android.Content;

namespace Alnotor.Warehouse.Compact.Services
{
	/// <summary>Screen off turns the scanner off; screen on turns it back on.</summary>
	public class ScreenLockReceiver : BroadcastReceiver
	{
		public override void OnReceive(Context context, Intent intent)
		{
			var device = CommonDevice.Current;
			if (device == null)
				return;
			if (intent.Action == Intent.ActionScreenOff)
				device.TurnOffScanner();
			else if (intent.Action == Intent.ActionScreenOn)
				device.TurnOnScanner(null);
		}
	}
}
