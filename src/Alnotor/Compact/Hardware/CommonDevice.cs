using System;
using System.Collections.Generic;

namespace Alnotor.Compact.Hardware
{
	public static class CommonDevice
	{
		public static Alnotor.Barcoding.Hardware.MobileComputer Current { get; set; }
		public static Alnotor.Warehouse.Compact.Integration.DeviceIntegration CurrentIntegration { get; set; }
		public static void DisposeAll() { throw new System.NotImplementedException(); }
		public static string GetDeviceId() { throw new System.NotImplementedException(); }
		public static bool IsKiosk() { throw new System.NotImplementedException(); }
	}
}
