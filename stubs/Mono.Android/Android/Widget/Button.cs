// Stand-in for the Android platform (host), not Android itself.
namespace Android.Widget
{
	public class Button : TextView
	{
		public Button() { }
		public Button(Android.Content.Context context) : base(context) { }
	}
}
