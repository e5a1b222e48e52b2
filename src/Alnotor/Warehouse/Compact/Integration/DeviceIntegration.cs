using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Integration
{
	public abstract class DeviceIntegration
	{
		public string DownloadUrl { get; }
	}
}
