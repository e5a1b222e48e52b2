// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public class Process : Java.Lang.Object
	{
		public static void KillProcess(int pid) { throw new System.NotImplementedException(); }
		public static int MyPid() { throw new System.NotImplementedException(); }
	}
}
