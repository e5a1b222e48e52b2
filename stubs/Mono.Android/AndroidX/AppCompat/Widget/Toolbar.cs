// Android stand-in. Its title and menu items show on the screen dump; a tapped item raises MenuItemClick and the activity's OnOptionsItemSelected.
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
		void Select(IMenuItem item) => (Context as Android.App.Activity)?.OnOptionsItemSelected(item);
	}
}
