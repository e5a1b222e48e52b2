/*
 * Reads the app's build settings from the Config.xml asset, then lets a Config.xml in the main
 * path override them. Each child element of the override file sets the value of the same-named
 * element, and adds it when absent. Instance loads once, lazily; LoadAssetsExtensions reloads it.
 * Boolean flags read false when their element is missing. ExtractDemoConfig copies every file
 * under the DemoBase asset folder into a Demo folder of the app-info path.
 */
using System.IO;
using System.Xml.Linq;
using Alnotor.Infrastructure;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;

namespace Alnotor.Warehouse.Compact.Config
{
	/// <summary>The app's build settings: asset Config.xml, each value overridable by MainPath/Config.xml.</summary>
	public class Config
	{
		static Config _instance;
		readonly XElement _settings;

		public Config(Stream xml)
		{
			_settings = XElement.Load(xml);
		}

		public static Config Instance => _instance ??= Load();

		public string AppTypeId => (string)_settings.Element("AppTypeId");
		/// <summary>
		/// A present element whose value is not a valid boolean throws from the cast instead of
		/// reading false.
		/// </summary>
		public bool NeedDeviceId => (bool?)_settings.Element("NeedDeviceId") ?? false;
		public bool NeedAutoStartGPS => (bool?)_settings.Element("NeedAutoStartGPS") ?? false;
		public bool NeedExtractDemo => (bool?)_settings.Element("NeedExtractDemo") ?? false;

		/// <summary>A base made for another type of app is hidden.</summary>
		public bool IsAppFiltered(AppInstanceInfo info) => !string.IsNullOrEmpty(AppTypeId) && !string.IsNullOrEmpty(info.AppTypeId) && info.AppTypeId != AppTypeId;

		public static void LoadAssetsExtensions()
		{
			_instance = Load();
		}

		static Config Load()
		{
			using var asset = Android.App.Application.Context.Assets.Open("Config.xml");
			var config = new Config(asset);
			var file = Path.Combine(PathConfiguration.MainPath, "Config.xml");
			if (File.Exists(file))
				foreach (var e in XElement.Load(file).Elements())
					config._settings.SetElementValue(e.Name, e.Value);
			return config;
		}

		/// <summary>Copies the demo base (assets DemoBase/, with its registry entry) into the registry.</summary>
		public static void ExtractDemoConfig()
		{
			var folder = Path.Combine(AppInstanceInfo.GetAppInfoPath(), "Demo");
			Directory.CreateDirectory(folder);
			var assets = Android.App.Application.Context.Assets;
			foreach (var name in assets.List("DemoBase"))
			{
				using var asset = assets.Open("DemoBase/" + name);
				using var file = File.Create(Path.Combine(folder, name));
				asset.CopyTo(file);
			}
		}
	}
}
