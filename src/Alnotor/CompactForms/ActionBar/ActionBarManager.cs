using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms.ActionBar
{
	public class ActionBarManager
	{
		public ActionBarManager(Alnotor.CompactForms.MainActivity activity) { }
		public int IcBack { get; set; }
		public int IcMenuSave { get; set; }
		public int IcSearch { get; set; }
		public bool IsInLandscapeMode { get; }
		public int OverflowIcon { get; set; }
		public int SearchCloseBtn { get; set; }
		public int SearchMagIcon { get; set; }
		public int SearchSrcText { get; set; }
		public void Apply() { throw new System.NotImplementedException(); }
		public AndroidX.AppCompat.App.ActionBarDrawerToggle GetActionBarDrawerToggle() { throw new System.NotImplementedException(); }
		public void InitializeActionBarDrawerToggle(AndroidX.DrawerLayout.Widget.DrawerLayout drawer, AndroidX.AppCompat.Widget.Toolbar toolbar, bool landscapeMode) { throw new System.NotImplementedException(); }
		public void RefreshTitle() { throw new System.NotImplementedException(); }
		public void SetActionBarVisibility(bool visible) { throw new System.NotImplementedException(); }
		public void SetLogo(Android.Graphics.Drawables.Drawable logo) { throw new System.NotImplementedException(); }
		public void SetTitle(string title) { throw new System.NotImplementedException(); }
		public void StartAnimate() { throw new System.NotImplementedException(); }
		public void StopAnimate() { throw new System.NotImplementedException(); }
		public void UpdateTheme(ActionBarTheme theme) { throw new System.NotImplementedException(); }
	}
}
