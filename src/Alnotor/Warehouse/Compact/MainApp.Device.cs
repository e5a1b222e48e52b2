using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static void UpdateBTScannerStatus(bool arg) { throw new System.NotImplementedException(); }
	}
}
