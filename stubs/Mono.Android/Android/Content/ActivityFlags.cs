// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	[System.Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1,
		NewTask = 268435456,
		SingleTop = 536870912,
	}
}
