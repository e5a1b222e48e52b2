// Android stand-in.
namespace Android.Views
{
	[System.Flags]
	public enum GravityFlags
	{
		Start = 8388611,
	}
}
