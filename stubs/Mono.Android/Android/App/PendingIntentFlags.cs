// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	[System.Flags]
	public enum PendingIntentFlags
	{
		OneShot = 1073741824,
	}
}
