// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.Core.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		public static Android.Content.PM.Permission CheckSelfPermission(Android.Content.Context context, string permission) { throw new System.NotImplementedException(); }
		public static Android.Content.Res.ColorStateList GetColorStateList(Android.Content.Context context, int id) { throw new System.NotImplementedException(); }
	}
}
