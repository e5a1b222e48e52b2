// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public sealed class JavaSystem : Java.Lang.Object
	{
		public static long CurrentTimeMillis() { throw new System.NotImplementedException(); }
		public static void Exit(int status) { throw new System.NotImplementedException(); }
	}
}
