// Android stand-in.
namespace Android.Views
{
	[System.Flags]
	public enum ShowAsAction
	{
		Always = 2,
	}
}
