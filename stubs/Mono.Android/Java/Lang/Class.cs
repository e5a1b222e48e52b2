// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public sealed class Class : Java.Lang.Object
	{
		public static Java.Lang.Class FromType(System.Type type) { throw new System.NotImplementedException(); }
		public Java.Lang.Reflect.Method[] GetDeclaredMethods() { throw new System.NotImplementedException(); }
		public Java.Lang.Reflect.Method[] GetMethods() { throw new System.NotImplementedException(); }
	}
}
