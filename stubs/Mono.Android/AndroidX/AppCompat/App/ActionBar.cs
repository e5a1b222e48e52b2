// Android stand-in.
namespace AndroidX.AppCompat.App
{
	public abstract class ActionBar : Java.Lang.Object
	{
		public abstract bool IsShowing { get; }
		public abstract void Show();
		public abstract void Hide();
	}
}
