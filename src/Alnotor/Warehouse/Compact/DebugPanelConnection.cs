using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public class DebugPanelConnection
	{
		public bool IsPanelConnected { get; }
		public void Dispose() { throw new System.NotImplementedException(); }
	}
}
