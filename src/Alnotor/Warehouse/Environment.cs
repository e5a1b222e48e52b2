using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public static class Environment
	{
		/// <summary>Loads the open base's configuration file (users, groups, warehouses, document types, operations).</summary>
		public static void Load(string fileName) { throw new System.NotImplementedException(); }
		public static Operation BeforeOnStartInternal { get; }
		public static string Id { get; }
		public static Operation OnExitHandler { get; }
		public static Operation OnLoginHandler { get; }
		public static Operation OnStartHandler { get; }
		public static OperationCollection Operations { get; }
		public static UserCollection Users { get; }
		public static WarehouseCollection Warehouses { get; }
	}
}
