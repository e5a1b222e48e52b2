using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static class MainApp
	{
		public static string ApplicationId { get; set; }
		public static bool ChangeAppFlag { get; }
		public static bool ChangeUserFlag { get; }
		public static AppConfiguration Configuration { get; }
		public static Android.Content.Context Context { get; set; }
		public static Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo CurrentApp { get; set; }
		public static Alnotor.Warehouse.UserGroup CurrentGroup { get; }
		public static Alnotor.Warehouse.User CurrentUser { get; set; }
		public static Alnotor.Warehouse.WarehouseInfo CurrentWarehouse { get; set; }
		public static string CurrentWarehouseId { get; }
		public static Alnotor.Warehouse.WarehouseInfo CurrentWarehouseWithNull { get; }
		public static DataStorageService DataStorageService { get; }
		public static DebugPanelConnection Debugger { get; }
		public static bool EndAppFlag { get; }
		public static bool IsDebug { get; }
		public static bool IsIntentWithDocument { get; set; }
		public static string LaunchDirectory { get; }
		public static string ProgramVersion { get; }
		public static string ProgramVersionOnly { get; }
		public static bool ShowBottomPanel { get; set; }
		public static event EventHandler CurrentUserChanged;
		public static event EventHandler CurrentWarehouseChanged;
		public static void DeinitializeAllDataAndServices() { throw new System.NotImplementedException(); }
		public static Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo GetAppInfo() { throw new System.NotImplementedException(); }
		public static Version GetVersion() { throw new System.NotImplementedException(); }
		public static void InitLogger(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void InitSerializer() { throw new System.NotImplementedException(); }
		public static void LoadDefaultConfiguration(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void NotifyFileChanged(string fileName) { throw new System.NotImplementedException(); }
		public static void Pause() { throw new System.NotImplementedException(); }
		public static void ProcessLogin() { throw new System.NotImplementedException(); }
		public static Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo RefreshAppInfo(Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, bool arg2) { throw new System.NotImplementedException(); }
		public static void RegisterDeviceId() { throw new System.NotImplementedException(); }
		public static void Resume() { throw new System.NotImplementedException(); }
		public static void SelectApp(Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, System.Action<bool> callback, bool quick) { throw new System.NotImplementedException(); }
		public static void SelectAppCloud(Alnotor.Connectivity.CloudLite.CloudLiteInfo cloudInfo, Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, System.Action<bool> callback, bool quick) { throw new System.NotImplementedException(); }
		public static bool StartupInitialize() { throw new System.NotImplementedException(); }
		public static System.Threading.Tasks.Task StartupInitializeFirst(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void UpdateBTScannerStatus(bool arg) { throw new System.NotImplementedException(); }
		public static void UpdateLocalization(bool arg) { throw new System.NotImplementedException(); }
	}
}
