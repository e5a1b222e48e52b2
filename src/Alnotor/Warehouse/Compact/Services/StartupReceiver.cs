using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public static class StartupReceiver
	{
		public static bool AutoRunSet { get; }
	}
}
