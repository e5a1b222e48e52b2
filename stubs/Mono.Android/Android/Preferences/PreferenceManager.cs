// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Preferences
{
	public class PreferenceManager : Java.Lang.Object
	{
		public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context) { throw new System.NotImplementedException(); }
	}
}
