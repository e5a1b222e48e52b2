// Android stand-in.
namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public DisplayMetrics() { }
		public DisplayMetricsDensity DensityDpi { get; set; }
		public int HeightPixels { get; set; }
		public int WidthPixels { get; set; }
	}
}
