using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class UserCollection : List<User>
	{
		public User FindById(string id) => Find(u => u.Id == id);
	}
}
