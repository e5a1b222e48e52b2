// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public virtual Configuration Configuration { get; }
		public virtual Android.Util.DisplayMetrics DisplayMetrics { get; }
		public virtual int GetDimensionPixelSize(int id) { throw new System.NotImplementedException(); }
		public virtual void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) { throw new System.NotImplementedException(); }
		public sealed class Theme : Java.Lang.Object
		{
			public bool ResolveAttribute(int resid, Android.Util.TypedValue outValue, bool resolveRefs) { throw new System.NotImplementedException(); }
		}
	}
}
