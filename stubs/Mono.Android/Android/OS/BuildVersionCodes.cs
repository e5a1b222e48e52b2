// Android stand-in.
namespace Android.OS
{
	public enum BuildVersionCodes
	{
		JellyBean = 16,
		Kitkat = 19,
		M = 23,
		N = 24,
		O = 26,
		Q = 29,
		R = 30,
		Tiramisu = 33,
	}
}
