// Stand-in for the Android platform (host), not Android itself: the device's camera. While the preview runs, what
// the launcher's `scan TEXT` shows it arrives as a preview frame (Host.CameraFrame).
using System.Text;
using Android.App;

namespace Android.Hardware
{
	public class Camera : Java.Lang.Object
	{
		IPreviewCallback callback;
		public static int NumberOfCameras => 1;
		public static Camera Open() => new Camera();
		public void SetPreviewCallback(IPreviewCallback cb) => callback = cb;
		public void StartPreview() => Host.CameraFrame = text => callback?.OnPreviewFrame(Encoding.UTF8.GetBytes(text), this);
		public void StopPreview() => Host.CameraFrame = null;
		public void Release() => StopPreview();

		public interface IPreviewCallback : Android.Runtime.IJavaObject
		{
			void OnPreviewFrame(byte[] data, Camera camera);
		}
	}
}
