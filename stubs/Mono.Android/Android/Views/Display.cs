// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Views
{
	public class Display : Java.Lang.Object
	{
		public void GetMetrics(Android.Util.DisplayMetrics outMetrics) { throw new System.NotImplementedException(); }
	}
}
