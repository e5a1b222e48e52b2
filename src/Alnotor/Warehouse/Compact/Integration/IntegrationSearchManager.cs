using System;
using System.Collections.Generic;
using System.Linq;

namespace Alnotor.Warehouse.Compact.Integration
{
	public static class IntegrationSearchManager
	{
		/// <summary>The entries whose every given criterion holds for the device.</summary>
		public static List<DeviceIntegration> FindPossibleIntegrations(DeviceIntegration[] allIntegrations, string model, string manufacturer, string brand, int sdkInt, string firmwareVersion, IEnumerable<string> installedPackages, Version appVersion)
		{
			return allIntegrations.Where(i =>
				Same(i.Model, model) && Same(i.Manufacturer, manufacturer) && Same(i.Brand, brand)
				&& (i.MinSdk == null || sdkInt >= i.MinSdk) && (i.MaxSdk == null || sdkInt <= i.MaxSdk)
				&& (i.Firmware == null || (firmwareVersion ?? "").Contains(i.Firmware, StringComparison.OrdinalIgnoreCase))
				&& (i.Package == null || installedPackages.Contains(i.Package))
				&& (i.MinAppVersion == null || appVersion >= i.MinAppVersion) && (i.MaxAppVersion == null || appVersion <= i.MaxAppVersion))
				.ToList();
		}

		/// <summary>The closest match: model and manufacturer before model alone before manufacturer alone, then the entry
		/// with the most criteria; the first in the file on a tie.</summary>
		public static DeviceIntegration DefineIntegration(List<DeviceIntegration> integrations, string model, string manufacturer)
		{
			return integrations.OrderByDescending(i => (i.Model != null ? 2 : 0) + (i.Manufacturer != null ? 1 : 0))
				.ThenByDescending(i => new object[] { i.Brand, i.MinSdk, i.MaxSdk, i.Firmware, i.Package, i.MinAppVersion, i.MaxAppVersion }.Count(c => c != null))
				.FirstOrDefault();
		}

		static bool Same(string wanted, string actual) => wanted == null || string.Equals(wanted, actual, StringComparison.OrdinalIgnoreCase);
	}
}
