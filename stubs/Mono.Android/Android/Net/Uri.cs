// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		public static Uri FromFile(Java.IO.File file) { throw new System.NotImplementedException(); }
		public static Uri Parse(string uriString) { throw new System.NotImplementedException(); }
	}
}
