// Android stand-in.
namespace Java.Lang.Reflect
{
	public sealed class Method : Executable
	{
		public string Name { get; }
		/// <summary>
		/// Ignores its arguments and returns null here; Java calls the method.
		/// </summary>
		public Java.Lang.Object Invoke(Java.Lang.Object obj, params Java.Lang.Object[] args) => null;
	}
}
