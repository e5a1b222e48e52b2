// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang.Reflect
{
	public class AccessibleObject : Java.Lang.Object
	{
		public virtual bool Accessible { get; set; }
	}
}
