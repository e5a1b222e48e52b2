// Android stand-in.
namespace Android.Util
{
	public class AndroidException : Java.Lang.Throwable
	{
		public AndroidException(string message) : base(message) { }
	}
}
