using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static string ProgramVersion { get; }
		public static string ProgramVersionOnly { get; }
		public static bool ShowBottomPanel { get; set; }
		public static Version GetVersion() { throw new System.NotImplementedException(); }
		public static void RegisterDeviceId() { throw new System.NotImplementedException(); }
		public static bool StartupInitialize() { throw new System.NotImplementedException(); }
		public static System.Threading.Tasks.Task StartupInitializeFirst(Android.Content.Context context) { throw new System.NotImplementedException(); }
	}
}
