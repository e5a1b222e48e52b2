// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Widget
{
	public class Toast : Java.Lang.Object
	{
		public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) { throw new System.NotImplementedException(); }
		public virtual void Show() { throw new System.NotImplementedException(); }
	}
}
