// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public sealed class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; }
		public Java.Lang.Thread Thread { get; }
	}
}
