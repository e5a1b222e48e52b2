/*
 * Checks whether the app's own package info lists a permission among its requested permissions.
 */
using System.Linq;
using Android.Content;
using Android.Content.PM;

namespace Alnotor.Compact.API23Plus.Utils
{
	public static class PermissionExtensions
	{
		/// <summary>Whether the app's manifest requests the permission.</summary>
		public static bool ManifestHasPermission(this Context context, string permission)
		{
			// A null RequestedPermissions gives null, which "== true" turns into false.
			return context.PackageManager.GetPackageInfo(context.PackageName, PackageInfoFlags.Permissions).RequestedPermissions?.Contains(permission) == true;
		}
	}
}
