using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Integration
{
	public static class IntegrationSearchManager
	{
		public static DeviceIntegration DefineIntegration(List<DeviceIntegration> integrations, string model, string manufacturer) { throw new System.NotImplementedException(); }
		public static List<DeviceIntegration> FindPossibleIntegrations(DeviceIntegration[] allIntegrations, string model, string manufacturer, string brand, int sdkInt, string firmwareVersion, IEnumerable<string> installedPackages, Version appVersion) { throw new System.NotImplementedException(); }
	}
}
