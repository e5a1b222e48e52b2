// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.AppCompat.App
{
	public class ActionBarDrawerToggle : Java.Lang.Object
	{
		public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { throw new System.NotImplementedException(); }
		public virtual void SyncState() { throw new System.NotImplementedException(); }
	}
}
