namespace Alnotor.Warehouse
{
	/// <summary>Runs another operation: in place, or on its own in the background when IsAsync.</summary>
	public class OperationAction : Action
	{
		public OperationAction(Operation operation, bool isAsync) : base(null)
		{
			Operation = operation;
			IsAsync = isAsync;
			Name = operation.Name;
		}

		public bool IsAsync { get; }
		public Operation Operation { get; }
		public override bool Interactive => !IsAsync && Operation.Actions.Exists(a => a.Interactive);
	}
}
