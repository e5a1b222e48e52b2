// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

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
