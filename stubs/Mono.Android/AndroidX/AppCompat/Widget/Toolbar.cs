// Android stand-in. Its title and menu items show on the screen dump; a tapped item raises MenuItemClick and the activity's OnOptionsItemSelected.
using System;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
	public class Toolbar : ViewGroup
	{
		readonly DeviceMenu menu;
		public Toolbar() { menu = new DeviceMenu(Select); }
		public Toolbar(Android.Content.Context context) : this() { Context = context; }
		public virtual IMenu Menu => menu;
		internal override DeviceMenu OwnMenu => menu;
		public string Title { get; set; }
		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
		void Select(IMenuItem item)
		{
			MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
			(Context as Android.App.Activity)?.OnOptionsItemSelected(item);
		}
		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs(IMenuItem item) { Item = item; }
			public IMenuItem Item { get; }
		}
	}
}
