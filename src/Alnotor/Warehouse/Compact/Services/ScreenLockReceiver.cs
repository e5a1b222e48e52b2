using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public class ScreenLockReceiver : Android.Content.BroadcastReceiver
	{
		public override void OnReceive(Android.Content.Context context, Android.Content.Intent intent) { throw new System.NotImplementedException(); }
	}
}
