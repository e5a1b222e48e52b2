using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	public class AppsOps
	{
		public static AppsOps GetAppOps() { throw new System.NotImplementedException(); }
		public void OpenConnectionToBaseForm() { throw new System.NotImplementedException(); }
	}
}
