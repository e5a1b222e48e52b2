// Android stand-in.
namespace Java.Lang
{
	public class Throwable : System.Exception
	{
		public Throwable() { }
		public Throwable(string message, System.Exception cause = null) : base(message, cause) { }
	}
}
