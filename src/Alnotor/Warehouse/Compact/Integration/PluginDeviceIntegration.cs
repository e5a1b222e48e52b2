/*
 * A plugin integration entry; it adds the intent attribute, null when absent, to the shared
 * criteria.
 */
using System.Xml.Linq;

namespace Alnotor.Warehouse.Compact.Integration
{
	public class PluginDeviceIntegration : DeviceIntegration
	{
		public PluginDeviceIntegration(XElement e) : base(e)
		{
			IntentName = (string)e.Attribute("intent");
		}

		public string IntentName { get; }
	}
}
