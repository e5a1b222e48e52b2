// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		public static LayoutInflater From(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public virtual View Inflate(int resource, ViewGroup root) { throw new System.NotImplementedException(); }
	}
}
