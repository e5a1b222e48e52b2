// Android stand-in.
namespace Android.Views
{
	public abstract class InputEvent : Java.Lang.Object
	{
	}
}
