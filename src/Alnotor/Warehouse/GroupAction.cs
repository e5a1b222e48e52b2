using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class GroupAction : Action
	{
		public ActionCollection Actions { get; }
	}
}
