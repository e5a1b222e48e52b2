using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	public class AppInstanceInfo
	{
		public Alnotor.Connectivity.CloudLite.CloudLiteInfo CloudLiteInformation { get; set; }
		public string ConfigurationPath { get; set; }
		public string DataServerUrl { get; }
		public string DocumentsPath { get; set; }
		public bool HasServerAuth { get; }
		public string Id { get; }
		public bool IsCloudExchangeMode { get; }
		public bool IsDemo { get; }
		public string MSServerAddress { get; set; }
		public string SafeDataServerUrl { get; }
		public static void FillPathes(AppInstanceInfo info) { throw new System.NotImplementedException(); }
		public static string GetAppInfoPath() { throw new System.NotImplementedException(); }
		public string GetDocumentsPath() { throw new System.NotImplementedException(); }
		public void ResetServerAuth() { throw new System.NotImplementedException(); }
		public void Save() { throw new System.NotImplementedException(); }
		public static AppInstanceInfoList SearchEarlyConnectedApps(bool needAll) { throw new System.NotImplementedException(); }
	}
}
