// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public abstract class ContentProvider : Java.Lang.Object
	{
	}
}
