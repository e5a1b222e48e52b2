// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Google.Android.Material.Navigation
{
	public class NavigationView : Google.Android.Material.Internal.ScrimInsetsFrameLayout
	{
		public NavigationView(global::Android.Content.Context context) { }
		public virtual global::Android.Content.Res.ColorStateList ItemIconTintList { get; set; }
		public virtual global::Android.Content.Res.ColorStateList ItemTextColor { get; set; }
		public virtual global::Android.Views.View GetHeaderView(int index) { throw new System.NotImplementedException(); }
		public virtual global::Android.Views.View InflateHeaderView(int res) { throw new System.NotImplementedException(); }
	}
}
