using System;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;

namespace Alnotor.CompactForms
{
	/// <summary>The main menu: the navigation view shown as a drawer or as the left panel, with its items.</summary>
	public class NavigationMenuManager
	{
		private readonly LinearLayout _items;

		public NavigationMenuManager(Android.Content.Context context, NavigationView navigationView, int resId)
		{
			NavigationView = navigationView;
			_items = new LinearLayout(context) { Id = resId, ContentDescription = "Menu" };
			navigationView.AddView(_items);
			AddItem(LR.Get("Check for updates"), () => Alnotor.Warehouse.Compact.Services.CheckUpdate.CheckForUpdates(true));
		}

		public DrawerLayout Drawer { get; set; }
		public NavigationView NavigationView { get; }

		/// <summary>Adds a menu item; choosing it closes the drawer and runs the action off the UI thread.</summary>
		public void AddItem(string text, Action action)
		{
			var item = new TextView(_items.Context) { Text = text };
			item.Click += (s, e) =>
			{
				FormStack.OwnerForm?.ActionBarManager?.CloseDrawer();
				System.Threading.Tasks.Task.Run(() =>
				{
					try
					{
						action();
					}
					catch (Exception ex)
					{
						Log.Write(text, ex);
					}
				});
			};
			_items.AddView(item);
		}
	}
}
