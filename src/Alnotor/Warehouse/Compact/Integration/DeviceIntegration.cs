/*
 * Holds the matching criteria and download URL read from one element of the integrations XML; the
 * explicit XAttribute casts give null for a missing attribute. Create picks the subclass by the
 * element's name: "plugin" gives PluginDeviceIntegration, any other DllDeviceIntegration, and each
 * reads its own extra attributes.
 */
using System;
using System.Xml.Linq;

namespace Alnotor.Warehouse.Compact.Integration
{
	/// <summary>An entry of DeviceIntegrations.xml: the criteria a device must meet, and what to load for it.
	/// A criterion left out matches every device.</summary>
	public abstract class DeviceIntegration
	{
		protected DeviceIntegration(XElement e)
		{
			Model = (string)e.Attribute("model");
			Manufacturer = (string)e.Attribute("manufacturer");
			Brand = (string)e.Attribute("brand");
			// A minSdk or maxSdk that is present but not a number makes the cast throw, which
			// fails the parse of the whole file.
			MinSdk = (int?)e.Attribute("minSdk");
			MaxSdk = (int?)e.Attribute("maxSdk");
			Firmware = (string)e.Attribute("firmware");
			Package = (string)e.Attribute("package");
			MinAppVersion = ParseVersion((string)e.Attribute("minAppVersion"));
			MaxAppVersion = ParseVersion((string)e.Attribute("maxAppVersion"));
			DownloadUrl = (string)e.Attribute("downloadUrl");
		}

		public string Model { get; }
		public string Manufacturer { get; }
		public string Brand { get; }
		public int? MinSdk { get; }
		public int? MaxSdk { get; }
		public string Firmware { get; }
		public string Package { get; }
		public Version MinAppVersion { get; }
		public Version MaxAppVersion { get; }
		public string DownloadUrl { get; }

		/// <summary>
		/// Missing or empty gives null, meaning no bound; a malformed version throws.
		/// </summary>
		protected static Version ParseVersion(string text) => string.IsNullOrEmpty(text) ? null : Version.Parse(text);

		public static DeviceIntegration Create(XElement e) => e.Name.LocalName == "plugin" ? new PluginDeviceIntegration(e) : new DllDeviceIntegration(e);

		/// <summary>
		/// TrimEnd drops the trailing spaces when the manufacturer or model is missing.
		/// </summary>
		public override string ToString() => $"{GetType().Name} {Manufacturer} {Model}".TrimEnd();
	}
}
