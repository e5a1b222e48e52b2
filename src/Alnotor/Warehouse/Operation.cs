namespace Alnotor.Warehouse
{
	public class Operation
	{
		public Operation(string name)
		{
			Name = name;
		}

		public string Name { get; }
		public ActionCollection Actions { get; } = new ActionCollection();
		public object ParentActivity { get; set; }
		/// <summary>Operations of this configuration format all run on the device.</summary>
		public bool ServerHosted => false;
	}
}
