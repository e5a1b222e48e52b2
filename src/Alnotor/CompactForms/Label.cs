/*
 * A form label: a plain TextView under its own type.
 */
namespace Alnotor.CompactForms
{
	public class Label : Android.Widget.TextView
	{
		public Label(Android.Content.Context context) : base(context) { }
	}
}
