// Android stand-in. Installed: the app itself (version from the manifest) and the launcher's --package names.
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace Android.Content.PM
{
	sealed class DevicePackageManager : PackageManager
	{
		public override IList<PackageInfo> GetInstalledPackages(PackageInfoFlags flags) => Host.Packages.Prepend(Host.Package).Select(p => GetPackageInfo(p, flags)).ToList();
		public override PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			if (packageName != Host.Package && !Host.Packages.Contains(packageName))
				throw new NameNotFoundException(packageName);
			// Flags are ignored: Services is always an empty array and permissions are always
			// filled, where Android fills them only when the matching flag is passed.
			return new PackageInfo { PackageName = packageName, VersionName = packageName == Host.Package ? Host.VersionName : "1.0", Services = new ServiceInfo[0], RequestedPermissions = packageName == Host.Package ? Host.Declared.ToArray() : new string[0] };
		}
		public override IList<ResolveInfo> QueryIntentServices(Android.Content.Intent intent, PackageInfoFlags flags) => Com.Standin.Plugin.ScannerService.Query(intent);
	}
}
