// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Util
{
	public class TypedValue : Java.Lang.Object
	{
		public TypedValue() { }
		public int ResourceId { get; set; }
	}
}
