// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
	}
}
