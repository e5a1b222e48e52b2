using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Exchanging
{
	public static class ExchangeIntentService
	{
		public static void CheckStart() { throw new System.NotImplementedException(); }
	}
}
