using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class WorkflowEventArgs : EventArgs
	{
		public ApplicationState State { get; }
	}
}
