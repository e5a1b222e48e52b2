using Android.Content;

namespace Alnotor.Warehouse.Compact.Services
{
	/// <summary>Boot receiver: starts the app after the device boots when auto-run is set (BaseForm's "SetAutoRun" intent).</summary>
	[Android.App.IntentFilter(new[] { BootCompleted })]
	public class StartupReceiver : BroadcastReceiver
	{
		const string BootCompleted = "android.intent.action.BOOT_COMPLETED";

		public static bool AutoRunSet => Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).GetBoolean("autoRun", false);

		public override void OnReceive(Context context, Intent intent)
		{
			if (intent.Action != BootCompleted || !AutoRunSet)
				return;
			Log.Write("Auto-run after boot", Log.LogType.Info);
			context.StartActivity(new Intent(context, typeof(BaseForm)).AddFlags(ActivityFlags.NewTask));
		}
	}
}
