using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.CrashDetect
{
	public static class CrashDetector
	{
		public static event EventHandler CrashLogsSendingCompleteOrCanceled;
		public static bool IsCrashedPreviously(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void OnApplicationClosing(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void OnApplicationStarting(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void SendCrashLogs(Android.Content.Context context, Android.OS.Bundle bundle, object arg3, string appFolderPath, string appInfoPath) { throw new System.NotImplementedException(); }
	}
}
