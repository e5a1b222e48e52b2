// Android stand-in. Header views are its children; its menu items show on the screen dump and a tap raises NavigationItemSelected.
using System;
using System.Collections.Generic;
using global::Android.Views;

namespace Google.Android.Material.Navigation
{
	public class NavigationView : Google.Android.Material.Internal.ScrimInsetsFrameLayout
	{
		readonly DeviceMenu menu;
		readonly List<View> headers = new List<View>();
		public NavigationView(global::Android.Content.Context context) : base(context) { menu = new DeviceMenu(i => NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(i))); }
		public IMenu Menu => menu;
		internal override DeviceMenu OwnMenu => menu;
		public virtual global::Android.Content.Res.ColorStateList ItemIconTintList { get; set; }
		public virtual global::Android.Content.Res.ColorStateList ItemTextColor { get; set; }
		public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;
		/// <summary>
		/// An index out of range throws here, where Android returns null.
		/// </summary>
		public virtual View GetHeaderView(int index) => headers[index];
		public virtual View InflateHeaderView(int res)
		{
			var header = LayoutInflater.From(Context).Inflate(res, null);
			// Headers become this view's leading children.
			AddView(header, headers.Count, null);
			headers.Add(header);
			return header;
		}
		public class NavigationItemSelectedEventArgs : EventArgs
		{
			public NavigationItemSelectedEventArgs(IMenuItem item) { MenuItem = item; }
			public IMenuItem MenuItem { get; }
		}
	}
}
