using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class Font
	{
		public Font(string familyName, float size, Android.Graphics.TypefaceStyle style) { }
		public Font(string familyName, float size, Android.Util.ComplexUnitType unit) { }
		public Font(string familyName, float size, Android.Util.ComplexUnitType unit, Android.Graphics.TypefaceStyle style) { }
		public float Size { get; }
	}
}
