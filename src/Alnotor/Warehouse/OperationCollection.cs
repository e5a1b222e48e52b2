/*
 * A list of operations; FindByName returns the first operation with that exact name, or null.
 */
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class OperationCollection : List<Operation>
	{
		public Operation FindByName(string name) => Find(o => o.Name == name);
	}
}
