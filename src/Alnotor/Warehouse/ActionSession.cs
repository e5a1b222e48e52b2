namespace Alnotor.Warehouse
{
	/// <summary>The document being worked on and the view it shows in; issue 7 opens documents as the active session.</summary>
	public class ActionSession
	{
		public static ActionSession ActiveSession { get; }
		public Document Document { get; }
		public Android.Views.ViewGroup Workspace { get; }
	}
}
