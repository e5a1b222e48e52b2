// Android stand-in.
namespace Android.Widget
{
	public class TextView : Android.Views.View
	{
		string text = "";
		public TextView() { }
		public TextView(Android.Content.Context context) : base(context) { }
		public virtual string Text { get => text; set => text = value ?? ""; }
		public string Hint { get; set; }
		public virtual float TextSize { get; set; }
	}
}
