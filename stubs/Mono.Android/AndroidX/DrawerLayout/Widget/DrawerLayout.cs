// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.DrawerLayout.Widget
{
	public class DrawerLayout : Android.Views.ViewGroup
	{
		public class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int width, int height, int gravity) { }
		}
	}
}
