// Android stand-in.
namespace Android.App
{
	public enum AlarmType
	{
		Rtc = 1,
	}
}
