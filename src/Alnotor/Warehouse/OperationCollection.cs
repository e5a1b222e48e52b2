using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class OperationCollection : List<Operation>
	{
		public Operation FindByName(string name) { throw new System.NotImplementedException(); }
	}
}
