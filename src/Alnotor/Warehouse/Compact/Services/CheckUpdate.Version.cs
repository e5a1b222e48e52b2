using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public static partial class CheckUpdate
	{
		public static Version GetServerVersion(Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info) { throw new System.NotImplementedException(); }
		public static bool IsCriticalVersionDifferenceWith(CheckEntry entry, Alnotor.Warehouse.Compact.Infrastructure.AppSelection.AppInstanceInfo info, Version serverVersion) { throw new System.NotImplementedException(); }
	}
}
