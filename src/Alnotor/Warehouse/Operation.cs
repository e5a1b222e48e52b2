using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class Operation
	{
		public ActionCollection Actions { get; }
		public object ParentActivity { get; set; }
		public bool ServerHosted { get; }
	}
}
