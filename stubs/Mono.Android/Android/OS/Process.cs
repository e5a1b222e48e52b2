// Android stand-in.
namespace Android.OS
{
	public class Process : Java.Lang.Object
	{
		/// <summary>
		/// Ignores pid and ends this process, unlike Android.
		/// </summary>
		public static void KillProcess(int pid) => Android.App.Host.Exit(0);
		public static int MyPid() => System.Environment.ProcessId;
	}
}
