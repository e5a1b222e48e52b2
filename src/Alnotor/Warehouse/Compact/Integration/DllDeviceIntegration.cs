using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Integration
{
	public class DllDeviceIntegration : DeviceIntegration
	{
		public string ClassName { get; }
		public string Dependencies { get; }
		public Version IntegrationVersion { get; }
	}
}
