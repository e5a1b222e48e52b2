using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Config
{
	public class Config
	{
		public string AppTypeId { get; }
		public static Config Instance { get; }
		public bool NeedAutoStartGPS { get; }
		public bool NeedDeviceId { get; }
		public bool NeedExtractDemo { get; }
		public static void ExtractDemoConfig() { throw new System.NotImplementedException(); }
		public bool IsAppFiltered(Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info) { throw new System.NotImplementedException(); }
		public static void LoadAssetsExtentions() { throw new System.NotImplementedException(); }
	}
}
