using System;
using System.Collections.Generic;

namespace Alnotor.Compact.Common
{
	public static class AndroidHelper
	{
		public static Android.Content.PM.PackageInfo FindPackage(string packageName) { throw new System.NotImplementedException(); }
	}
}
