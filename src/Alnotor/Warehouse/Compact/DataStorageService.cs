using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public class DataStorageService
	{
		public void ResetDataService() { throw new System.NotImplementedException(); }
	}
}
