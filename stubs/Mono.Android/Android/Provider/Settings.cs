// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Provider
{
	public sealed class Settings : Java.Lang.Object
	{
	}
}
