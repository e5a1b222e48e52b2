// Android stand-in.
namespace Android.Widget
{
	public class Button : TextView
	{
		public Button() { }
		public Button(Android.Content.Context context) : base(context) { }
	}
}
