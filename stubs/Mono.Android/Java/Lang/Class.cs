// Android stand-in.
namespace Java.Lang
{
	public sealed class Class : Java.Lang.Object
	{
		internal System.Type Type;
		public static Java.Lang.Class FromType(System.Type type) => new Class { Type = type };
		/// <summary>
		/// Both method lists are always empty here; Java lists the class's methods.
		/// </summary>
		public Java.Lang.Reflect.Method[] GetDeclaredMethods() => new Java.Lang.Reflect.Method[0];
		public Java.Lang.Reflect.Method[] GetMethods() => new Java.Lang.Reflect.Method[0];
	}
}
