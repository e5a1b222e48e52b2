using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Utils
{
	public static class WiFiBarcodeExtensions
	{
		public static bool IsBarcodeWiFiConnection(this Alnotor.Barcoding.BarcodeData data) { throw new System.NotImplementedException(); }
	}
}
