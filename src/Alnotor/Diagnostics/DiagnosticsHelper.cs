namespace Alnotor.Diagnostics
{
	public static class DiagnosticsHelper
	{
		/// <summary>Marks in the log where a new base selection begins.</summary>
		public static void SetNewLog()
		{
			Log.Write("---------- " + System.DateTime.Now.ToString("u") + " new base selection ----------", Log.LogType.Info);
		}
	}
}
