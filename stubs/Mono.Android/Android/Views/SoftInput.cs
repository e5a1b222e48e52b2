// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Views
{
	[System.Flags]
	public enum SoftInput
	{
		AdjustPan = 32,
	}
}
