// Stand-in for the Android platform (host), not Android itself.
namespace Android.Views
{
	[System.Flags]
	public enum KeyEventFlags
	{
		Canceled = 32,
	}
}
