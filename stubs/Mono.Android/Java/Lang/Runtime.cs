// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public class Runtime : Java.Lang.Object
	{
		public virtual Java.Lang.Process Exec(string command) { throw new System.NotImplementedException(); }
		public static Java.Lang.Runtime GetRuntime() { throw new System.NotImplementedException(); }
	}
}
