// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content.PM
{
	public class ResolveInfo : Java.Lang.Object
	{
		public ServiceInfo ServiceInfo { get; set; }
	}
}
