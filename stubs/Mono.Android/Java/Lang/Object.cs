// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public class Object : Android.Runtime.IJavaObject, System.IDisposable
	{
		public Java.Lang.Class Class { get; }
		public IntPtr Handle { get; }
		public void Dispose() { throw new System.NotImplementedException(); }
	}
}
