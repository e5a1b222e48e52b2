// Stand-in for the Android platform (host), not Android itself.
namespace Android.Widget
{
	public class TextView : Android.Views.View
	{
		public TextView() { }
		public TextView(Android.Content.Context context) : base(context) { }
		public virtual string Text { get; set; } = "";
		public string Hint { get; set; }
	}
}
