using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Integration
{
	public static class IntegrationFilesManager
	{
		public static void DownloadIntegrationsDLL(string fileName) { throw new System.NotImplementedException(); }
		public static void ExportIntegrationsDLLFromResources(string fileName) { throw new System.NotImplementedException(); }
		public static Version GetDLLVersion(string fileName) { throw new System.NotImplementedException(); }
		public static DeviceIntegration[] GetIntegrationsFileFromDownload(bool arg) { throw new System.NotImplementedException(); }
		public static DeviceIntegration[] GetIntegrationsFromResources() { throw new System.NotImplementedException(); }
		public static void StartDownloadIntegrationsFile() { throw new System.NotImplementedException(); }
		public static System.Reflection.Assembly TryLoadAssembly(string fileName) { throw new System.NotImplementedException(); }
		public static System.Reflection.Assembly TryLoadAssemblyFormWeb(string fileName) { throw new System.NotImplementedException(); }
		public static System.Reflection.Assembly TryLoadAssemblyFromResources(string fileName) { throw new System.NotImplementedException(); }
		public static bool TryMoveDownloadedDll(string fileName) { throw new System.NotImplementedException(); }
	}
}
