// Android stand-in.
namespace Android.Util
{
	public class TypedValue : Java.Lang.Object
	{
		public TypedValue() { }
		public int ResourceId { get; set; }
	}
}
