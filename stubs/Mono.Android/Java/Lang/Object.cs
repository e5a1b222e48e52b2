// Android stand-in.
using System;

namespace Java.Lang
{
	public class Object : Android.Runtime.IJavaObject, IDisposable
	{
		public Java.Lang.Class Class => Java.Lang.Class.FromType(GetType());
		/// <summary>
		/// Always zero here; in Xamarin.Android it is the JNI handle of the Java object.
		/// </summary>
		public IntPtr Handle => IntPtr.Zero;
		public void Dispose() { }
	}
}
