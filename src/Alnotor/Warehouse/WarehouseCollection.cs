/*
 * A list of warehouses; FindById returns the first warehouse with that id, or null.
 */
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class WarehouseCollection : List<WarehouseInfo>
	{
		public WarehouseInfo FindById(string id) => Find(w => w.Id == id);
	}
}
