using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Preferences
{
	public class PreferenceUtils
	{
		public bool ExternalScannerEnabled { get; }
		public static PreferenceUtils Instance { get; }
	}
}
