// Android stand-in.
namespace Android.Content.PM
{
	[System.Flags]
	public enum PackageInfoFlags
	{
		MatchAll = 131072,
		MatchDefaultOnly = 65536,
		Services = 4,
		Permissions = 4096,
	}
}
