// Android stand-in.
namespace Android.OS
{
	public enum BuildVersionCodes
	{
		JellyBean = 16,
		Kitkat = 19,
		M = 23,
		N = 24,
		R = 30,
	}
}
