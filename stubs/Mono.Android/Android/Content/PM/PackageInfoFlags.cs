// Android stand-in.
namespace Android.Content.PM
{
	[System.Flags]
	public enum PackageInfoFlags
	{
		MatchAll = 131072,
		Permissions = 4096,
		Services = 4,
	}
}
