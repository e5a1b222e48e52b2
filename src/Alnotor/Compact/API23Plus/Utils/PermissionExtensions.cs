using System;
using System.Collections.Generic;

namespace Alnotor.Compact.API23Plus.Utils
{
	public static class PermissionExtensions
	{
		public static bool ManifestHasPermission(this Android.Content.Context context, string permission) { throw new System.NotImplementedException(); }
	}
}
