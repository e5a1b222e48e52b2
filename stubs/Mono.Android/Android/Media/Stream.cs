// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Media
{
	public enum Stream
	{
		Music = 3,
	}
}
