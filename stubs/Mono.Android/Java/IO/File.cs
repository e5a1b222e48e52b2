// Android stand-in.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		/// <summary>
		/// The path goes through GetFullPath, which removes ".." parts; Java's getAbsolutePath
		/// keeps them.
		/// </summary>
		public File(string pathname) { AbsolutePath = System.IO.Path.GetFullPath(pathname); }
		public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child)) { }
		public string AbsolutePath { get; }
		public override string ToString() => AbsolutePath;
	}
}
