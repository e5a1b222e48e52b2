// Android stand-in.
namespace Android.Widget
{
	public class RelativeLayout : Android.Views.ViewGroup
	{
		public RelativeLayout() { }
		public RelativeLayout(Android.Content.Context context) : base(context) { }
		public class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			/// <summary>
			/// Sizes and rules are discarded here.
			/// </summary>
			public LayoutParams(int w, int h) { }
			public virtual void AddRule(LayoutRules verb) { }
			public virtual void AddRule(LayoutRules verb, int subject) { }
		}
	}
}
