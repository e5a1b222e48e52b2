using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class UserCollection : List<User>
	{
		public User FindById(string id) => Find(u => u.Id == id);

		/// <summary>The user a scanned or typed text names (User.IsNamedBy: barcode, name or id).</summary>
		public User FindNamedBy(string text) => Find(u => u.IsNamedBy(text));
	}
}
