// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Widget
{
	public class RelativeLayout : Android.Views.ViewGroup
	{
		public RelativeLayout(Android.Content.Context context) : base(context) { }
		public class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
		{
			public LayoutParams(int w, int h) { }
			public virtual void AddRule(LayoutRules verb) { throw new System.NotImplementedException(); }
			public virtual void AddRule(LayoutRules verb, int subject) { throw new System.NotImplementedException(); }
		}
	}
}
