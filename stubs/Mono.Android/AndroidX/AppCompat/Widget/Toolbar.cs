// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : Android.Views.ViewGroup
	{
		public virtual Android.Views.IMenu Menu { get; }
	}
}
