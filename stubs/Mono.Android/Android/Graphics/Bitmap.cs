// Android stand-in. A bitmap keeps its size only.
namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		public int Width { get; private set; }
		public int Height { get; private set; }
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap { Width = dstWidth, Height = dstHeight };
	}
}
