// Android stand-in.
namespace Android.Content.PM
{
	public class ComponentInfo : PackageItemInfo
	{
	}
}
