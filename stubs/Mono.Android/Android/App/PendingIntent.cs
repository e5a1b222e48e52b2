// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public sealed class PendingIntent : Java.Lang.Object
	{
		public static PendingIntent GetActivity(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags) { throw new System.NotImplementedException(); }
	}
}
