namespace Alnotor.Warehouse
{
	/// <summary>Runs its actions in order, as if they stood in its place.</summary>
	public class GroupAction : Action
	{
		public GroupAction() : base(null)
		{
		}

		public ActionCollection Actions { get; } = new ActionCollection();
		public override bool Interactive => Actions.Exists(a => a.Interactive);
	}
}
