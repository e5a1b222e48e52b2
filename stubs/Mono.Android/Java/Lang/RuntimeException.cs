// Android stand-in.
namespace Java.Lang
{
	public class RuntimeException : Throwable
	{
		public RuntimeException(string message) : base(message) { }
	}
}
