// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		JellyBean = 16,
		Kitkat = 19,
		M = 23,
		N = 24,
		R = 30,
	}
}
