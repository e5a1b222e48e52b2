// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public class IntentFilter : Java.Lang.Object
	{
		public IntentFilter() { }
		public IntentFilter(string action) { }
		public void AddAction(string action) { throw new System.NotImplementedException(); }
	}
}
