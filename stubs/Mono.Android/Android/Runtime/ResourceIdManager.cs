// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { throw new System.NotImplementedException(); }
	}
}
