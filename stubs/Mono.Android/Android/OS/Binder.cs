// Stand-in for the Android platform (host), not Android itself.
namespace Android.OS
{
	public class Binder : Java.Lang.Object, IBinder
	{
	}
}
