// Android stand-in. The screen size comes from the launcher's --screen.
namespace Android.Views
{
	public class Display : Java.Lang.Object
	{
		public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
		{
			outMetrics.WidthPixels = Android.App.Host.Width;
			outMetrics.HeightPixels = Android.App.Host.Height;
			outMetrics.DensityDpi = Android.Util.DisplayMetricsDensity.Medium;
		}
	}
}
