// Stand-in for the Android platform (host), not Android itself.
namespace Android.Content
{
	public interface IServiceConnection : Android.Runtime.IJavaObject
	{
		void OnServiceConnected(ComponentName name, Android.OS.IBinder service);
		void OnServiceDisconnected(ComponentName name);
	}
}
