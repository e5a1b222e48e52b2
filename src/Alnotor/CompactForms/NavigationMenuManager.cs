using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class NavigationMenuManager
	{
		public NavigationMenuManager(Android.Content.Context context, Google.Android.Material.Navigation.NavigationView navigationView, int resId) { }
		public AndroidX.DrawerLayout.Widget.DrawerLayout Drawer { get; set; }
		public Google.Android.Material.Navigation.NavigationView NavigationView { get; }
	}
}
