/*
 * Logs a change of the external scanner's state, but only while the external scanner preference is
 * on.
 */
using Alnotor.Warehouse.Compact.Preferences;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static void UpdateBTScannerStatus(bool active)
		{
			if (PreferenceUtils.Instance.ExternalScannerEnabled)
				Log.Write("External scanner " + (active ? "active" : "inactive"), Log.LogType.Info);
		}
	}
}
