/*
 * Uses the device camera as a barcode scanner. Init creates the single instance only when a camera
 * exists and shows the scan button. ShowCameraPreviewUI opens the camera on demand and starts a
 * preview. Each preview frame is decoded, and any text found is sent on as a scan. TurnOff stops
 * the preview and releases the camera, so the next preview reopens it.
 */
using Alnotor.Compact.Hardware;

namespace Alnotor.Warehouse.Compact.Camera
{
	/// <summary>The device's camera as a barcode reader: while the preview shows, each decoded frame is a scan.</summary>
	public class Device : Java.Lang.Object, Android.Hardware.Camera.IPreviewCallback
	{
		Android.Hardware.Camera _camera;

		public static Device Current { get; private set; }
		public bool IsShowing { get; private set; }
		public bool IsTurnedOn => _camera != null;

		internal static void Init()
		{
			if (Current == null && Android.Hardware.Camera.NumberOfCameras > 0)
			{
				Current = new Device();
				Controls.FloatingActionButton.Default.Show();
			}
		}

		public void TurnOn()
		{
			_camera ??= Android.Hardware.Camera.Open();
		}

		public void TurnOff()
		{
			HideCameraPreviewUI();
			_camera?.Release();
			_camera = null;
		}

		public void ShowCameraPreviewUI(bool arg)
		{
			TurnOn();
			_camera.SetPreviewCallback(this);
			_camera.StartPreview();
			IsShowing = true;
		}

		public void HideCameraPreviewUI()
		{
			_camera?.StopPreview();
			IsShowing = false;
		}

		public void OnPreviewFrame(byte[] data, Android.Hardware.Camera camera)
		{
			var text = Com.Standin.Decoder.BarcodeDecoder.Decode(data);
			if (text != null)
				CommonDevice.Current?.SendBarcode(text);
		}
	}
}
