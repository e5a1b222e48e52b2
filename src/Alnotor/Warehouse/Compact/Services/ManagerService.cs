using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public class ManagerService
	{
		public string AddressPort { get; }
		public int Timeout { get; set; }
		public string GetServerAppInstanceById(string id) { throw new System.NotImplementedException(); }
		public static ManagerService GetService(string url) { throw new System.NotImplementedException(); }
	}
}
