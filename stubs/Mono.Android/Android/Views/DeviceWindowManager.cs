// Android stand-in. The window manager of the device's one display.
namespace Android.Views
{
	sealed class DeviceWindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}
}
