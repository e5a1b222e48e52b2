// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public class Handler : Java.Lang.Object
	{
		public Handler() { }
		public bool PostDelayed(System.Action action, long delayMillis) { throw new System.NotImplementedException(); }
	}
}
