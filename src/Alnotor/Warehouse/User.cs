using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class User
	{
		public string Id { get; }
		public string Password { get; }
		public List<string> WarehouseIds { get; }
		public WarehouseInfo GetWarehouse(int index) { throw new System.NotImplementedException(); }
	}
}
