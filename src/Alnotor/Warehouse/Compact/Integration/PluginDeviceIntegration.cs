using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Integration
{
	public class PluginDeviceIntegration : DeviceIntegration
	{
		public string IntentName { get; }
	}
}
