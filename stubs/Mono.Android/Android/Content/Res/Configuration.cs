// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content.Res
{
	public sealed class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; }
		public void SetLocale(Java.Util.Locale loc) { throw new System.NotImplementedException(); }
	}
}
