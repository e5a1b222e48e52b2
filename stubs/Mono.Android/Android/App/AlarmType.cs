// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public enum AlarmType
	{
		Rtc = 1,
	}
}
