using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;

namespace Alnotor.CompactForms
{
	/// <summary>The main menu: the navigation view shown as a drawer or as the left panel, with its items.</summary>
	public class NavigationMenuManager
	{
		private readonly Dictionary<IMenuItem, Action> _actions = new Dictionary<IMenuItem, Action>();

		public NavigationMenuManager(Android.Content.Context context, NavigationView navigationView, int resId)
		{
			NavigationView = navigationView;
			navigationView.Id = resId;
			navigationView.NavigationItemSelected += (s, e) => Select(e.MenuItem);
			AddItem(LR.Get("Check for updates"), () => Alnotor.Warehouse.Compact.Services.CheckUpdate.CheckForUpdates(true));
		}

		public DrawerLayout Drawer { get; set; }
		public NavigationView NavigationView { get; }

		public void AddItem(string text, Action action)
		{
			_actions[NavigationView.Menu.Add(text)] = action;
		}

		/// <summary>A chosen item closes the drawer; its action runs off the UI thread.</summary>
		private void Select(IMenuItem item)
		{
			FormStack.OwnerForm?.ActionBarManager?.CloseDrawer();
			if (!_actions.TryGetValue(item, out var action))
				return;
			System.Threading.Tasks.Task.Run(() =>
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					Log.Write("Menu: " + item.TitleFormatted, e);
				}
			});
		}
	}
}
