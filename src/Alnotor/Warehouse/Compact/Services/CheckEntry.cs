using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public enum CheckEntry
	{
		PCToServerMajorVersions,
		ServerToPCMajorVersions,
		ServerToPCVersions,
	}
}
