// Android stand-in.
namespace Android.Graphics
{
	public enum TypefaceStyle
	{
		Bold = 1,
		Normal = 0,
	}
}
