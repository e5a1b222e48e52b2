// Android stand-in. A menu of a toolbar or navigation view; the launcher's tap selects an item by its title.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
	sealed class DeviceMenu : Java.Lang.Object, IMenu
	{
		internal readonly List<Item> Items = new List<Item>();
		readonly Action<IMenuItem> selected;
		public DeviceMenu(Action<IMenuItem> selected) { this.selected = selected; }
		/// <summary>
		/// Items keep insertion order; order is stored but doesn't sort them as Android's menus do.
		/// </summary>
		public IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title)
		{
			var item = new Item { GroupId = groupId, ItemId = itemId, Order = order, Title = title?.ToString(), Menu = this };
			lock (Items)
				Items.Add(item);
			return item;
		}
		public IMenuItem Add(string title) => Add(0, 0, 0, new Java.Lang.String(title));
		public IMenuItem GetItem(int index) { lock (Items) return Items[index]; }
		public int Size() { lock (Items) return Items.Count; }
		internal List<Item> Visible() { lock (Items) return Items.Where(i => i.IsVisible).ToList(); }

		internal sealed class Item : Java.Lang.Object, IMenuItem
		{
			internal DeviceMenu Menu;
			internal string Title;
			public int GroupId { get; set; }
			public bool HasSubMenu => false;
			public Android.Graphics.Drawables.Drawable Icon { get; private set; }
			public bool IsVisible { get; private set; } = true;
			public int ItemId { get; set; }
			public int Order { get; set; }
			public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.String(Title);
			public IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon) { Icon = icon; return this; }
			/// <summary>
			/// Does nothing in this stub.
			/// </summary>
			public void SetShowAsAction(ShowAsAction actionEnum) { }
			public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
			internal void Click() => Menu.selected(this);
		}
	}
}
