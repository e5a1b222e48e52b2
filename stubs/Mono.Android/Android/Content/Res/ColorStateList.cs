// Android stand-in.
namespace Android.Content.Res
{
	public class ColorStateList : Java.Lang.Object
	{
	}
}
