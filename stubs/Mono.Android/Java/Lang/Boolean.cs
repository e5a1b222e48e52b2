// Android stand-in.
namespace Java.Lang
{
	public sealed class Boolean : Java.Lang.Object
	{
		/// <summary>
		/// The value is dropped here, unlike Java, whose booleanValue returns it.
		/// </summary>
		public Boolean(bool value) { }
	}
}
