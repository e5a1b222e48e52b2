using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class WarehouseCollection : List<WarehouseInfo>
	{
		public WarehouseInfo FindById(string id) { throw new System.NotImplementedException(); }
	}
}
