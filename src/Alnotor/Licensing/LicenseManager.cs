using System;
using System.Collections.Generic;

namespace Alnotor.Licensing
{
	public static class LicenseManager
	{
		public static void CheckLicense(string[] paths, string deviceId, Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo app, object arg4, string environmentId, bool arg6, LicenseManager.DeviceType deviceType) { throw new System.NotImplementedException(); }
		public static void CheckLicense(string[] paths, string deviceId, Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo app, object arg4, string environmentId, bool arg6, LicenseManager.DeviceType deviceType, DateTime checkDate, DateTime releaseDate) { throw new System.NotImplementedException(); }
		public enum DeviceType
		{
			SignalScout,
		}
	}
}
