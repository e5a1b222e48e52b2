using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static bool ChangeAppFlag { get; }
		public static bool ChangeUserFlag { get; }
		public static Alnotor.Warehouse.UserGroup CurrentGroup { get; }
		public static Alnotor.Warehouse.User CurrentUser { get; set; }
		public static Alnotor.Warehouse.WarehouseInfo CurrentWarehouse { get; set; }
		public static string CurrentWarehouseId { get; }
		public static Alnotor.Warehouse.WarehouseInfo CurrentWarehouseWithNull { get; }
		public static bool EndAppFlag { get; }
		public static bool IsIntentWithDocument { get; set; }
		public static event EventHandler CurrentUserChanged;
		public static event EventHandler CurrentWarehouseChanged;
		public static void ProcessLogin() { throw new System.NotImplementedException(); }
	}
}
