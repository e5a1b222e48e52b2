// Android stand-in.
namespace AndroidX.DrawerLayout.Widget
{
	public class DrawerLayout : Android.Views.ViewGroup
	{
		public DrawerLayout() { }
		public DrawerLayout(Android.Content.Context context) : base(context) { }
		public class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			/// <summary>
			/// All three arguments are dropped.
			/// </summary>
			public LayoutParams(int width, int height, int gravity) { }
		}
	}
}
