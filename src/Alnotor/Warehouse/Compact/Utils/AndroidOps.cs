using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Utils
{
	public static class AndroidOps
	{
		public static void DeployFromAsset(Android.Content.Context context, string assetName, string assetsDir) { throw new System.NotImplementedException(); }
		public static void Install(Android.Content.Context context, string apkPath) { throw new System.NotImplementedException(); }
	}
}
