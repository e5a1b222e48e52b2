/*
 * Event arguments that carry an ApplicationState, which is fixed at construction.
 */
using System;

namespace Alnotor.Warehouse
{
	public class WorkflowEventArgs : EventArgs
	{
		public WorkflowEventArgs(ApplicationState state)
		{
			State = state;
		}

		public ApplicationState State { get; }
	}
}
