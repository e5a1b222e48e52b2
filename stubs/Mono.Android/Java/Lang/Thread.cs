// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public class Thread : Java.Lang.Object
	{
		public static Java.Lang.Thread.IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }
		public string Name { get; set; }
		public virtual Java.Lang.Thread.IUncaughtExceptionHandler UncaughtExceptionHandler { get; set; }
		public static Java.Lang.Thread CurrentThread() { throw new System.NotImplementedException(); }
		public interface IUncaughtExceptionHandler : Android.Runtime.IJavaObject
		{
			void UncaughtException(Java.Lang.Thread t, Java.Lang.Throwable e);
		}
	}
}
