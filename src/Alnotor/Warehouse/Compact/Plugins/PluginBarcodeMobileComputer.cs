using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Plugins
{
	public class PluginBarcodeMobileComputer : Alnotor.Barcoding.Hardware.MobileComputer
	{
		public string DeviceName { get; }
		public static PluginBarcodeMobileComputer ConnectPluginMobileComputer(string intentName, bool ignorePackage) { throw new System.NotImplementedException(); }
		public static PluginBarcodeMobileComputer ConnectPluginMobileComputerByIntent(string intentName, bool arg2) { throw new System.NotImplementedException(); }
		public bool WaitForConnection(TimeSpan timeout) { throw new System.NotImplementedException(); }
	}
}
