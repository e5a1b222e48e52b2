// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Graphics
{
	public enum TypefaceStyle
	{
		Bold = 1,
		Normal = 0,
	}
}
