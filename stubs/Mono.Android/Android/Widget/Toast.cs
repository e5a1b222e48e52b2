// Android stand-in. A shown toast is on the next screen dump as "[toast] TEXT".
namespace Android.Widget
{
	public class Toast : Java.Lang.Object
	{
		string text;
		public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) => new Toast { text = text };
		public virtual void Show() => Android.App.Host.Toast(text);
	}
}
