namespace Alnotor.Warehouse
{
	/// <summary>
	/// A step of an operation. A plain action is the one interactive kind: a message shown with OK and Cancel.
	/// </summary>
	public class Action
	{
		public Action(string message)
		{
			Message = message;
		}

		public string Name { get; init; }
		public string Message { get; }
		public virtual bool Interactive => true;
		public string NameOrId => Name ?? Message;
	}
}
