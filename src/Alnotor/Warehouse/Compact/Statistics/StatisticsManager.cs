using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Statistics
{
	public static class StatisticsManager
	{
		public static void Start() { throw new System.NotImplementedException(); }
		public static void Stop() { throw new System.NotImplementedException(); }
	}
}
