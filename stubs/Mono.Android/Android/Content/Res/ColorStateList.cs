// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content.Res
{
	public class ColorStateList : Java.Lang.Object
	{
	}
}
