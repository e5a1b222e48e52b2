// Android stand-in.
namespace Android.Widget
{
	public class ImageView : Android.Views.View
	{
		public ImageView() { }
		public ImageView(Android.Content.Context context) : base(context) { }
	}
}
