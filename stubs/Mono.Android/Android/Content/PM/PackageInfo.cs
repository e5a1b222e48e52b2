// Android stand-in.
namespace Android.Content.PM
{
	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public ServiceInfo[] Services { get; set; }
		public string VersionName { get; set; }
		public string[] RequestedPermissions { get; set; }
	}
}
