using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class OperationAction : Action
	{
		public bool IsAsync { get; }
		public Operation Operation { get; }
	}
}
