// Android stand-in.
namespace Android.Views
{
	public enum ViewStates
	{
		Gone = 8,
		Visible = 0,
		Invisible = 4,
	}
}
