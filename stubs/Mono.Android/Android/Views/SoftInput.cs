// Android stand-in.
namespace Android.Views
{
	[System.Flags]
	public enum SoftInput
	{
		AdjustPan = 32,
	}
}
