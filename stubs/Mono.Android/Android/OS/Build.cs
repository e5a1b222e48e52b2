// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public class Build : Java.Lang.Object
	{
		public static string Brand { get; }
		public static string Display { get; }
		public static string Manufacturer { get; }
		public static string Model { get; }
		public class VERSION : Java.Lang.Object
		{
			public static string Release { get; }
			public static BuildVersionCodes SdkInt { get; }
		}
	}
}
