// Android stand-in. The stand-in logcat buffer (Runtime.Exec("logcat ...") writes it out).
namespace Android.Util
{
	public sealed class Log : Java.Lang.Object
	{
		public static int Debug(string tag, string msg) => Write('D', tag, msg);
		public static int Info(string tag, string msg) => Write('I', tag, msg);
		public static int Warn(string tag, string msg) => Write('W', tag, msg);
		public static int Error(string tag, string msg) => Write('E', tag, msg);
		static int Write(char level, string tag, string msg)
		{
			Android.App.Host.Log(level, tag, msg);
			// Returns the message length, not Android's count of bytes written.
			return msg.Length;
		}
	}
}
