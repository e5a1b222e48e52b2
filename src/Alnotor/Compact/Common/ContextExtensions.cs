using System;

namespace Alnotor.Compact.Common
{
	public static class ContextExtensions
	{
		/// <summary>Registers the receiver; a failure is logged, not thrown.</summary>
		public static void SafeRegisterReceiver(this Android.Content.Context context, Android.Content.BroadcastReceiver receiver, Android.Content.IntentFilter filter, bool exported)
		{
			try
			{
				context.RegisterReceiver(receiver, filter);
			}
			catch (Exception e)
			{
				Log.Write("SafeRegisterReceiver " + receiver.GetType().Name, e, Log.LogType.Warning);
			}
		}

		/// <summary>Unregisters the receiver; one that is not registered is ignored.</summary>
		public static void SafeUnregisterReceiver(this Android.Content.Context context, Android.Content.BroadcastReceiver receiver)
		{
			try
			{
				context.UnregisterReceiver(receiver);
			}
			catch (ArgumentException e)
			{
				Log.Write("SafeUnregisterReceiver " + receiver.GetType().Name + ": " + e.Message, Log.LogType.Debug);
			}
		}
	}
}
