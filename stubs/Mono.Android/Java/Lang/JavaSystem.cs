// Android stand-in.
namespace Java.Lang
{
	public sealed class JavaSystem : Java.Lang.Object
	{
		public static long CurrentTimeMillis() => System.DateTimeOffset.Now.ToUnixTimeMilliseconds();
		public static void Exit(int status) => Android.App.Host.Exit(status);
	}
}
