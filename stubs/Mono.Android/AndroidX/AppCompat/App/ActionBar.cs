// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.AppCompat.App
{
	public abstract class ActionBar : Java.Lang.Object
	{
		public abstract bool IsShowing { get; }
	}
}
