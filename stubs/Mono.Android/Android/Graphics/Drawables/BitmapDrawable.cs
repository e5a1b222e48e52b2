// Android stand-in.
namespace Android.Graphics.Drawables
{
	public class BitmapDrawable : Drawable
	{
		/// <summary>
		/// The bitmap is ignored.
		/// </summary>
		public BitmapDrawable(Android.Graphics.Bitmap bitmap) { }
	}
}
