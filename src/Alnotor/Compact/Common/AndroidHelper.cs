using Android.App;
using Android.Content.PM;

namespace Alnotor.Compact.Common
{
	public static class AndroidHelper
	{
		/// <summary>The installed package of that name, or null.</summary>
		public static PackageInfo FindPackage(string packageName)
		{
			try
			{
				return Application.Context.PackageManager.GetPackageInfo(packageName, 0);
			}
			catch (PackageManager.NameNotFoundException)
			{
				return null;
			}
		}
	}
}
