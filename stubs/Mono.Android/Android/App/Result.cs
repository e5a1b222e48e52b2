// Android stand-in.
namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
	}
}
