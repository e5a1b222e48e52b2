using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static DebugPanelConnection Debugger { get; }
		public static bool IsDebug { get; }
		public static void NotifyFileChanged(string fileName) { throw new System.NotImplementedException(); }
		public static void Pause() { throw new System.NotImplementedException(); }
		public static void Resume() { throw new System.NotImplementedException(); }
	}
}
