/*
 * A DLL integration entry; besides the shared criteria it keeps the class name, dependencies and
 * integration version, each null when absent.
 */
using System;
using System.Xml.Linq;

namespace Alnotor.Warehouse.Compact.Integration
{
	public class DllDeviceIntegration : DeviceIntegration
	{
		public DllDeviceIntegration(XElement e) : base(e)
		{
			ClassName = (string)e.Attribute("className");
			Dependencies = (string)e.Attribute("dependencies");
			IntegrationVersion = ParseVersion((string)e.Attribute("version"));
		}

		public string ClassName { get; }
		public string Dependencies { get; }
		public Version IntegrationVersion { get; }
	}
}
