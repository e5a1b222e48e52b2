// Android stand-in.
namespace Google.Android.Material.Internal
{
	public class ScrimInsetsFrameLayout : global::Android.Widget.FrameLayout
	{
		public ScrimInsetsFrameLayout() { }
		public ScrimInsetsFrameLayout(global::Android.Content.Context context) : base(context) { }
	}
}
