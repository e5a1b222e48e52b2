// Android stand-in.
namespace Android.Content
{
	public class ContentResolver : Java.Lang.Object
	{
	}
}
