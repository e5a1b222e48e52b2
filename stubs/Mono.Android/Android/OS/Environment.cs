// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public class Environment : Java.Lang.Object
	{
		public static string DirectoryDownloads { get; }
		public static Java.IO.File GetExternalStoragePublicDirectory(string type) { throw new System.NotImplementedException(); }
	}
}
