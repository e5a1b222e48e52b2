// Android stand-in.
namespace Android.Widget
{
	public class FrameLayout : Android.Views.ViewGroup
	{
		public FrameLayout() { }
		public FrameLayout(Android.Content.Context context) : base(context) { }
	}
}
