// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public sealed class Boolean : Java.Lang.Object
	{
		public Boolean(bool value) { }
	}
}
