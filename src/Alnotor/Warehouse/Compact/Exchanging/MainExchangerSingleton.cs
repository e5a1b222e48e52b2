using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Exchanging
{
	public class MainExchangerSingleton
	{
		public static MainExchangerSingleton Current { get; }
		public void InitExchangeProgressDisplay(object display) { throw new System.NotImplementedException(); }
	}
}
