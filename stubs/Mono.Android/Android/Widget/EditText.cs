// Android stand-in.
namespace Android.Widget
{
	public class EditText : TextView
	{
		public EditText() { }
		public EditText(Android.Content.Context context) : base(context) { }
		public bool Password { get; set; }
	}
}
