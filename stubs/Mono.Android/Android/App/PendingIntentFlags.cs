// Android stand-in.
namespace Android.App
{
	[System.Flags]
	public enum PendingIntentFlags
	{
		OneShot = 1073741824,
	}
}
