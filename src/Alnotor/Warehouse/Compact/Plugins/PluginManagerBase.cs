using System;
using System.IO;
using System.Linq;
using Alnotor.Compact.Hardware;
using Alnotor.Infrastructure;
using Alnotor.Warehouse.Compact.Integration;
using Alnotor.Warehouse.Compact.Utils;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Alnotor.Warehouse.Compact.Plugins
{
	/// <summary>Plugins: separate apps whose service drives the device's hardware for this app.</summary>
	public abstract class PluginManagerBase
	{
		public static string PluginsAssetsDir => "Plugins";
		internal static string PluginsFolder => Path.Combine(PathConfiguration.MainPath, "Plugins");

		public static bool FindPlugins(string intentName) => Application.Context.PackageManager.QueryIntentServices(new Intent(intentName), 0).Count > 0;

		public static bool FindServiceInAllPackages(string serviceName)
		{
			return Application.Context.PackageManager.GetInstalledPackages(PackageInfoFlags.Services)
				.Any(p => p.Services != null && p.Services.Any(s => s.Name == serviceName));
		}

		/// <summary>The plugin the device's integration needs, if it is not installed (file name without extension).</summary>
		public static string[] NotFoundPlugins()
		{
			var plugin = CommonDevice.CurrentIntegration as PluginDeviceIntegration;
			return plugin == null || FindPlugins(plugin.IntentName) ? new string[0] : new[] { Path.GetFileNameWithoutExtension(plugin.DownloadUrl) };
		}

		public static bool IsPluginFileInMainApp(string pluginName) => Application.Context.Assets.List(PluginsAssetsDir).Contains(pluginName + ".apk");

		/// <summary>Downloads the plugin's .apk (a file of the integrations server or a URL) and asks to install it.</summary>
		public static bool DeployPluginFromUrl(string url, Context context)
		{
			try
			{
				var data = IntegrationFilesManager.Download(url);
				Directory.CreateDirectory(PluginsFolder);
				string path = Path.Combine(PluginsFolder, Path.GetFileName(url));
				File.WriteAllBytes(path, data);
				AndroidOps.Install(context, path);
				return true;
			}
			catch (Exception e)
			{
				Log.Write("Plugin download " + url, e);
				return false;
			}
		}
	}
}
