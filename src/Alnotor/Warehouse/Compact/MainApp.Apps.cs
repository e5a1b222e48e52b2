using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static string ApplicationId { get; set; }
		public static Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo CurrentApp { get; set; }
		public static DataStorageService DataStorageService { get; }
		public static void DeinitializeAllDataAndServices() { throw new System.NotImplementedException(); }
		public static Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo GetAppInfo() { throw new System.NotImplementedException(); }
		public static void InitSerializer() { throw new System.NotImplementedException(); }
		public static Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo RefreshAppInfo(Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, bool arg2) { throw new System.NotImplementedException(); }
		public static void SelectApp(Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, System.Action<bool> callback, bool quick) { throw new System.NotImplementedException(); }
		public static void SelectAppCloud(Alnotor.Connectivity.CloudLite.CloudLiteInfo cloudInfo, Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, System.Action<bool> callback, bool quick) { throw new System.NotImplementedException(); }
	}
}
