// Android stand-in.
namespace Java.Lang
{
	public abstract class Process : Java.Lang.Object
	{
		public abstract int WaitFor();
		/// <summary>
		/// Always reads empty here; Android's stream carries the command's output.
		/// </summary>
		public virtual System.IO.Stream InputStream => System.IO.Stream.Null;
	}
}
