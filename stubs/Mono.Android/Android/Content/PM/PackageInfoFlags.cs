// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content.PM
{
	[System.Flags]
	public enum PackageInfoFlags
	{
		MatchAll = 131072,
		Services = 4,
	}
}
