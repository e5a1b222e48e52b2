// Android stand-in.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string pathname) { AbsolutePath = System.IO.Path.GetFullPath(pathname); }
		public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child)) { }
		public string AbsolutePath { get; }
		public string Path => AbsolutePath;
		public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);
		public bool Mkdirs() => System.IO.Directory.CreateDirectory(AbsolutePath).Exists;
		public override string ToString() => AbsolutePath;
	}
}
