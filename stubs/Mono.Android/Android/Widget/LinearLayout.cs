// Android stand-in.
namespace Android.Widget
{
	public class LinearLayout : Android.Views.ViewGroup
	{
		public LinearLayout() { }
		public LinearLayout(Android.Content.Context context) : base(context) { }
		public class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			/// <summary>
			/// Width and height are dropped.
			/// </summary>
			public LayoutParams(int width, int height) { }
		}
	}
}
