using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Exchanging
{
	public class ExchangeSerializer
	{
		public object Deserialize(string data) { throw new System.NotImplementedException(); }
	}
}
