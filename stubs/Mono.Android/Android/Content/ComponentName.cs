// Android stand-in.
namespace Android.Content
{
	public sealed class ComponentName : Java.Lang.Object
	{
		public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
		public string PackageName { get; }
		public string ClassName { get; }
		/// <summary>
		/// Gives package/class, where Android's ComponentName wraps it as
		/// ComponentInfo{package/class}.
		/// </summary>
		public override string ToString() => PackageName + "/" + ClassName;
	}
}
