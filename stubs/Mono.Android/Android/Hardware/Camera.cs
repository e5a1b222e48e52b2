// Stand-in for the Android platform (host), not Android itself: the camera. While the preview runs, `scan TEXT` is a frame.
using Android.App;

namespace Android.Hardware
{
	public class Camera : Java.Lang.Object
	{
		IPreviewCallback callback;
		public static int NumberOfCameras => 1;
		public static Camera Open() => Host.IsGranted(Manifest.Permission.Camera) ? new Camera() : throw new Java.Lang.RuntimeException("Fail to connect to camera service");
		public void SetPreviewCallback(IPreviewCallback cb) => callback = cb;
		public void StartPreview() => Host.CameraFrame = text => callback?.OnPreviewFrame(System.Text.Encoding.UTF8.GetBytes(text), this);
		public void StopPreview() => Host.CameraFrame = null;
		public void Release() => StopPreview();

		public interface IPreviewCallback : Android.Runtime.IJavaObject
		{
			void OnPreviewFrame(byte[] data, Camera camera);
		}
	}
}
