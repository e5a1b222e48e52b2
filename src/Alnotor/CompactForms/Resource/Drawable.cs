namespace Alnotor.CompactForms.Resource
{
	/// <summary>The forms library's own drawables (a library designer field, hence not const).</summary>
	public static class Drawable
	{
		public static int ic_add_white_36dp = 2131231099;
	}
}
