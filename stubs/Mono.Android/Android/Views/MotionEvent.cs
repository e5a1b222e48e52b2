// Android stand-in.
namespace Android.Views
{
	public sealed class MotionEvent : InputEvent
	{
	}
}
