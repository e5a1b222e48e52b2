/*
 * Holds the colours, fonts and resource ids used to draw forms, with one shared instance in
 * CurrentStyle. Each of the four fonts in use has a Default counterpart.
 */
using Android.Graphics;

namespace Alnotor.CompactForms
{
	/// <summary>Colours, fonts and drawables the forms are drawn with.</summary>
	public class FormStyle
	{
		public FormStyle(Android.Content.Res.Resources resources)
		{
			Resources = resources;
		}

		/// <summary>
		/// A single static instance that the forms and the activity read and change.
		/// </summary>
		public static FormStyle CurrentStyle { get; set; }
		public Android.Content.Res.Resources Resources { get; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		/// <summary>
		/// The Default fonts are what MainActivity.ResetFonts copies back into ListFont,
		/// NormalFont, BiggerFont and LargeFont, which are the fonts in use.
		/// </summary>
		public Font DefaultListFont { get; set; }
		public Font DefaultNormalFont { get; set; }
		public Font DefaultBiggerFont { get; set; }
		public Font DefaultLargeFont { get; set; }
		public Font ListFont { get; set; }
		public Font NormalFont { get; set; }
		public Font BiggerFont { get; set; }
		public Font LargeFont { get; set; }
		/// <summary>
		/// Android resource ids of the drawables and animations the forms use.
		/// </summary>
		public int ButtonBackgroundResId { get; set; }
		public int CheckBoxButtonResId { get; set; }
		public int CollapseExpandResId { get; set; }
		public int FlatButtonBlueBackgroundResId { get; set; }
		public int FlatButtonGreenBackgroundResId { get; set; }
		public int FlatButtonGreyBackgroundResId { get; set; }
		public int ListItemSelected { get; set; }
		public int SlideDownAnimationResId { get; set; }
		public int SlideUpAnimationResId { get; set; }
		public int ToggleButton { get; set; }
	}
}
