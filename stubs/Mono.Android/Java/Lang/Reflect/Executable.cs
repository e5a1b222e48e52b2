// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang.Reflect
{
	public abstract class Executable : AccessibleObject
	{
	}
}
