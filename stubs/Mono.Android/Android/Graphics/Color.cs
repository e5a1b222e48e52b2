// Android stand-in.
namespace Android.Graphics
{
	public struct Color
	{
		/// <summary>
		/// Components are dropped, and Black and White are both the default value; Android's Color
		/// keeps ARGB.
		/// </summary>
		public Color(int r, int g, int b) { }
		public static Color Black { get; }
		public static Color White { get; }
	}
}
