using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class ActionWorkflow
	{
		public event EventHandler<WorkflowEventArgs> Ended;
		public static ActionWorkflow Create(Operation operation, object arg2) { throw new System.NotImplementedException(); }
		public void Start() { throw new System.NotImplementedException(); }
	}
}
