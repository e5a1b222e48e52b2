/*
 * Re-enters the device's lock mode after each screen unlock on a kiosk device, through one
 * user-present receiver held in a static field; SetLockTaskAppIfNeed registers it at most once and
 * UnregisterLockAcquired removes and clears it.
 */
using Alnotor.Compact.Hardware;
using Alnotor.CompactForms;
using Android.App;
using Android.Content;

namespace Alnotor.Compact.API23Plus.Utils
{
	/// <summary>On a kiosk device the lock task mode comes back each time the user unlocks the screen.</summary>
	public static class AppLocker
	{
		static Receiver _receiver;

		public static void SetLockTaskAppIfNeed()
		{
			if (_receiver != null || !CommonDevice.IsKiosk())
				return;
			_receiver = new Receiver();
			Application.Context.RegisterReceiver(_receiver, new IntentFilter(Intent.ActionUserPresent));
		}

		public static void UnregisterLockAcquired()
		{
			if (_receiver == null)
				return;
			Application.Context.UnregisterReceiver(_receiver);
			_receiver = null;
		}

		class Receiver : BroadcastReceiver
		{
			public override void OnReceive(Context context, Intent intent)
			{
				// Checked on each broadcast, so kiosk options changed after registration still
				// take effect.
				if (FormOptions.Kiosk || FormOptions.KioskModeLockNeeded)
					CommonDevice.Current?.EnterLockMode();
			}
		}
	}
}
