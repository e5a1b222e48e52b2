// Stand-in for the Android platform (host), not Android itself.
namespace Android.OS
{
	public interface IBinder : Android.Runtime.IJavaObject
	{
	}
}
