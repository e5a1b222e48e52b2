using System;
using System.Collections.Generic;

namespace Alnotor.Compact.Common
{
	public static class ContextExtensions
	{
		public static void SafeRegisterReceiver(this Android.Content.Context context, Android.Content.BroadcastReceiver receiver, Android.Content.IntentFilter filter, bool exported) { throw new System.NotImplementedException(); }
		public static void SafeUnregisterReceiver(this Android.Content.Context context, Android.Content.BroadcastReceiver receiver) { throw new System.NotImplementedException(); }
	}
}
