// Android stand-in.
namespace Android.Content.PM
{
	public class PackageItemInfo : Java.Lang.Object
	{
		public string Name { get; set; }
		public string PackageName { get; set; }
	}
}
