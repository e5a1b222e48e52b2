/*
 * Provides a device without hardware integration that reads barcodes with the camera Device, plus
 * static helpers that create one and show or hide the camera.
 */
using Alnotor.Barcoding.Hardware;
using Alnotor.Warehouse.Compact.Camera;
using Android.Content;

namespace Alnotor.Compact.Hardware
{
	/// <summary>A device with no integration: it reads barcodes with the camera.</summary>
	public class AndroidMobileComputer : MobileComputer
	{
		public AndroidMobileComputer(Context context) : base(context)
		{
			// Initializes the camera Device before the scanner is turned on.
			Device.Init();
			TurnOnScanner(null);
		}

		public override bool IsHardwareScanner => false;

		public static MobileComputer CreateAndroidMobile(bool integrationLoadFailed)
		{
			Log.Write(integrationLoadFailed ? "Integration failed to load: camera device" : "Camera device", Log.LogType.Info);
			// The device is built on the shared CompactForms context.
			return new AndroidMobileComputer(CompactForms.Common.Context);
		}

		/// <summary>
		/// Toggles the camera: if it is showing, hides the preview and turns it off; otherwise
		/// turns it on and shows the preview. With no current camera it does nothing.
		/// </summary>
		public static void GlobalCameraClick()
		{
			var camera = Device.Current;
			if (camera == null)
				return;
			if (camera.IsShowing)
			{
				camera.HideCameraPreviewUI();
				camera.TurnOff();
			}
			else
			{
				camera.TurnOn();
				camera.ShowCameraPreviewUI(true);
			}
		}

		public static void InitGlobalCameraScanner() => Device.Init();
	}
}
