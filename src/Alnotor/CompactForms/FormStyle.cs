using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class FormStyle
	{
		public FormStyle(Android.Content.Res.Resources resources) { }
		public Android.Graphics.Color BackColor { get; set; }
		public Font BiggerFont { get; set; }
		public int ButtonBackgroundResId { get; set; }
		public int CheckBoxButtonResId { get; set; }
		public int CollapseExpandResId { get; set; }
		public static FormStyle CurrentStyle { get; set; }
		public Font DefaultBiggerFont { get; set; }
		public Font DefaultLargeFont { get; set; }
		public Font DefaultListFont { get; set; }
		public Font DefaultNormalFont { get; set; }
		public int FlatButtonBlueBackgroundResId { get; set; }
		public int FlatButtonGreenBackgroundResId { get; set; }
		public int FlatButtonGreyBackgroundResId { get; set; }
		public Android.Graphics.Color ForeColor { get; set; }
		public Font LargeFont { get; set; }
		public Font ListFont { get; set; }
		public int ListItemSelected { get; set; }
		public Font NormalFont { get; set; }
		public int SlideDownAnimationResId { get; set; }
		public int SlideUpAnimationResId { get; set; }
		public int ToggleButton { get; set; }
	}
}
