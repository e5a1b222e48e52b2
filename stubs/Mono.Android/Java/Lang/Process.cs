// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public abstract class Process : Java.Lang.Object
	{
		public abstract int WaitFor();
	}
}
