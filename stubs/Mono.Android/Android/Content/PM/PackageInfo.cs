// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content.PM
{
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public ServiceInfo[] Services { get; set; }
		public string VersionName { get; set; }
	}
}
