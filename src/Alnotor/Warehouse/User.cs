using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class User
	{
		public string Id { get; init; }
		public string Name { get; init; }
		public string Barcode { get; init; }
		/// <summary>As stored: the MD5 hex of the password, or empty.</summary>
		public string Password { get; init; }
		public UserGroup Group { get; init; }
		public List<string> WarehouseIds { get; } = new List<string>();

		public WarehouseInfo GetWarehouse(int index) => Environment.Warehouses.FindById(WarehouseIds[index]);

		/// <summary>Whether a scanned or typed text names this user: barcode, name or id.</summary>
		public bool IsNamedBy(string text) => text == Barcode || text == Id || string.Equals(text, Name, StringComparison.OrdinalIgnoreCase);

		public bool CheckPassword(string password) => password == "" && string.IsNullOrEmpty(Password)
			|| string.Equals(Alnotor.Infrastructure.MD5.Hash(password), Password, StringComparison.OrdinalIgnoreCase);
	}
}
