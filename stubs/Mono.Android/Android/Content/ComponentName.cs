// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName(string pkg, string cls) { }
	}
}
