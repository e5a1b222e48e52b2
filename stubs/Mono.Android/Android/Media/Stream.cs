// Android stand-in.
namespace Android.Media
{
	public enum Stream
	{
		Music = 3,
	}
}
