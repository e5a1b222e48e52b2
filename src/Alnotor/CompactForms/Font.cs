using Android.Graphics;
using Android.Util;

namespace Alnotor.CompactForms
{
	/// <summary>A font of the forms; the size is in sp.</summary>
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
			FamilyName = familyName;
			Size = size;
			Style = style;
		}

		public string FamilyName { get; }
		public float Size { get; }
		public TypefaceStyle Style { get; }
	}
}
