/*
 * Holds the current device and routes its Scan events to the top form on the UI thread. It also
 * gives device-wide helpers: disposal, the device id and the kiosk check.
 */
using Alnotor.Barcoding;
using Alnotor.Barcoding.Hardware;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Integration;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Provider;

namespace Alnotor.Compact.Hardware
{
	/// <summary>The device in use. Its scans that no PreviewScan handler took go to the form on top.</summary>
	public static class CommonDevice
	{
		static MobileComputer _current;

		public static MobileComputer Current
		{
			get => _current;
			// Moves the Scan handler from the old device to the new one, so only the current
			// device feeds the forms.
			set
			{
				if (_current != null)
					_current.Scan -= Device_Scan;
				_current = value;
				if (value != null)
					value.Scan += Device_Scan;
			}
		}

		public static DeviceIntegration CurrentIntegration { get; set; }

		static void Device_Scan(object sender, ScanEventArgs e)
		{
			// Posted without waiting; with no form on top, the barcode is dropped.
			FormStack.InvokeIfNeeded(() => FormStack.Top?.OnScan(e.BarcodeData.Text), false);
		}

		/// <summary>
		/// Turns the camera off, then disposes the device (which turns its scanner off), then sets
		/// Current to null, which also unsubscribes the handler.
		/// </summary>
		public static void DisposeAll()
		{
			Warehouse.Compact.Camera.Device.Current?.TurnOff();
			Current?.Dispose();
			Current = null;
		}

		/// <summary>
		/// Reads the ANDROID_ID secure setting.
		/// </summary>
		public static string GetDeviceId() => Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);

		/// <summary>
		/// True when the default home activity resolves to this app's package.
		/// </summary>
		public static bool IsKiosk()
		{
			var home = new Intent(Intent.ActionMain).AddCategory(Intent.CategoryHome);
			var info = Application.Context.PackageManager.ResolveActivity(home, PackageInfoFlags.MatchDefaultOnly);
			return info?.ActivityInfo?.PackageName == Application.Context.PackageName;
		}
	}
}
