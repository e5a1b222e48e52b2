using System;
using System.Collections.Generic;
using System.Threading;

namespace Alnotor.Warehouse
{
	/// <summary>
	/// Runs an operation's actions in order, going into groups and nested operations; ends Completed, or Cancelled
	/// when the user cancels an interactive action.
	/// </summary>
	public class ActionWorkflow
	{
		readonly Stack<IEnumerator<Action>> _steps = new Stack<IEnumerator<Action>>();
		readonly ActionsApplication _application = new ActionsApplication();

		public event EventHandler<WorkflowEventArgs> Ended;

		/// <summary>Shows an interactive action, then answers true (OK) or false (Cancel); unset, the run's own ActionForm does.</summary>
		public System.Action<Action, System.Action<bool>> Ask { get; set; }

		public static ActionWorkflow Create(Operation operation, object parent)
		{
			var workflow = new ActionWorkflow();
			workflow._steps.Push(operation.Actions.GetEnumerator());
			return workflow;
		}

		public void Start()
		{
			Next(true);
		}

		void Next(bool ok)
		{
			while (ok && _steps.Count > 0)
			{
				var step = _steps.Peek();
				if (!step.MoveNext())
				{
					_steps.Pop();
					continue;
				}
				switch (step.Current)
				{
					case GroupAction group:
						_steps.Push(group.Actions.GetEnumerator());
						break;
					case OperationAction { IsAsync: true } run:
						var other = Create(run.Operation, null);
						other.Ask = Ask;
						ThreadPool.QueueUserWorkItem(t => other.Start());
						break;
					case OperationAction run:
						_steps.Push(run.Operation.Actions.GetEnumerator());
						break;
					default:
						(Ask ?? _application.Run)(step.Current, Next);
						return;
				}
			}
			_steps.Clear();
			_application.Close();
			Ended?.Invoke(this, new WorkflowEventArgs(ok ? ApplicationState.Completed : ApplicationState.Cancelled));
		}
	}
}
