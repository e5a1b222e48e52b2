using System.Collections.Generic;
using System.Threading;
using Alnotor.Warehouse;
using Xunit;
using Action = Alnotor.Warehouse.Action;

namespace MobileSMARTS.Tests
{
	public class LoginTests
	{
		static Operation Op(string name, params Action[] actions)
		{
			var op = new Operation(name);
			op.Actions.AddRange(actions);
			return op;
		}

		static (string Asked, ApplicationState? State) Run(Operation op, string cancelAt = null)
		{
			var asked = new List<string>();
			ApplicationState? state = null;
			var workflow = ActionWorkflow.Create(op, null);
			workflow.Ask = (action, answer) =>
			{
				asked.Add(action.Message);
				answer(action.Message != cancelAt);
			};
			workflow.Ended += (s, e) => state = e.State;
			workflow.Start();
			return (string.Join(" ", asked), state);
		}

		[Fact]
		public void WorkflowRunsGroupsAndNestedOperationsInOrder()
		{
			var group = new GroupAction();
			group.Actions.Add(new Action("c"));
			var nested = Op("nested", new Action("b"), group);
			Assert.Equal(("a b c d", ApplicationState.Completed), Run(Op("main", new Action("a"), new OperationAction(nested, false), new Action("d"))));
			Assert.Equal(("", ApplicationState.Completed), Run(Op("empty", new GroupAction())));
		}

		[Fact]
		public void CancelEndsTheWorkflowCancelled()
		{
			var nested = Op("nested", new Action("b"), new Action("c"));
			Assert.Equal(("a b", ApplicationState.Cancelled), Run(Op("main", new Action("a"), new OperationAction(nested, false), new Action("d")), "b"));
		}

		[Fact]
		public void AsyncOperationRunsOnItsOwn()
		{
			var side = Op("side", new Action("x"), new Action("y"));
			var asked = new List<string>();
			var sideAsked = new ManualResetEventSlim();
			ApplicationState? state = null;
			var workflow = ActionWorkflow.Create(Op("main", new OperationAction(side, true), new Action("a")), null);
			workflow.Ask = (action, answer) =>
			{
				if (action.Message == "a")
				{
					asked.Add("a");
					answer(true);
				}
				else
				{
					sideAsked.Set();
					answer(false);
				}
			};
			workflow.Ended += (s, e) => state = e.State;
			workflow.Start();
			Assert.Equal(ApplicationState.Completed, state);
			Assert.Equal("a", string.Join(" ", asked));
			Assert.True(sideAsked.Wait(5000));
			Assert.False(new OperationAction(side, true).Interactive);
			Assert.True(new OperationAction(side, false).Interactive);
		}
	}
}
