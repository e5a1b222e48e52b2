// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) { throw new System.NotImplementedException(); }
	}
}
