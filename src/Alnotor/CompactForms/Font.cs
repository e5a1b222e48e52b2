using Android.Graphics;
using Android.Util;

namespace Alnotor.CompactForms
{
	/// <summary>A font of the forms: only its size (in sp) is kept, as nothing here draws with the family or style.</summary>
	public class Font
	{
		public Font(string familyName, float size, TypefaceStyle style) : this(familyName, size, ComplexUnitType.Sp, style)
		{
		}

		public Font(string familyName, float size, ComplexUnitType unit) : this(familyName, size, unit, TypefaceStyle.Normal)
		{
		}

		public Font(string familyName, float size, ComplexUnitType unit, TypefaceStyle style)
		{
			Size = size;
		}

		public float Size { get; }
	}
}
