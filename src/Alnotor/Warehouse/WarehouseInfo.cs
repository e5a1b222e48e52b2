using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class WarehouseInfo
	{
	}
}
