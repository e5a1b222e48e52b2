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
			throw new System.NotImplementedException(); // pending the stand-in's PackageInfo.RequestedPermissions
		}
	}
}
