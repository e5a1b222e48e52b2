// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang.Reflect
{
	public sealed class Method : Executable
	{
		public string Name { get; }
		public Java.Lang.Object Invoke(Java.Lang.Object obj, params Java.Lang.Object[] args) { throw new System.NotImplementedException(); }
	}
}
