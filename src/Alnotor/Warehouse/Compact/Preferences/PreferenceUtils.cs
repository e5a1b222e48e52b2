using Android.App;
using Android.Preferences;

namespace Alnotor.Warehouse.Compact.Preferences
{
	public class PreferenceUtils
	{
		public static PreferenceUtils Instance { get; } = new PreferenceUtils();

		/// <summary>An external (Bluetooth) scanner is in use: set in the app's preferences.</summary>
		public bool ExternalScannerEnabled => PreferenceManager.GetDefaultSharedPreferences(Application.Context).GetBoolean("externalScannerEnabled", false);
	}
}
