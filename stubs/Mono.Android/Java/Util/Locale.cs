// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Util
{
	public sealed class Locale : Java.Lang.Object
	{
		public Locale(string language) { }
		public static Locale Default { get; set; }
	}
}
