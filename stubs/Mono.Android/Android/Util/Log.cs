// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Util
{
	public sealed class Log : Java.Lang.Object
	{
	}
}
