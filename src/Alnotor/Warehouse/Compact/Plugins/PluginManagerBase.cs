using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Plugins
{
	public abstract class PluginManagerBase
	{
		public static string PluginsAssetsDir { get; }
		public static bool DeployPluginFromUrl(string url, Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static bool FindPlugins(string intentName) { throw new System.NotImplementedException(); }
		public static bool FindServiceInAllPackages(string serviceName) { throw new System.NotImplementedException(); }
		public static bool IsPluginFileInMainApp(string pluginName) { throw new System.NotImplementedException(); }
		public static string[] NotFoundPlugins() { throw new System.NotImplementedException(); }
	}
}
