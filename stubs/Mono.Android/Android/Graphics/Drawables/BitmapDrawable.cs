// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Graphics.Drawables
{
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Android.Graphics.Bitmap bitmap) { }
	}
}
