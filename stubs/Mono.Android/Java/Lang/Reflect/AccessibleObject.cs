// Android stand-in.
namespace Java.Lang.Reflect
{
	public class AccessibleObject : Java.Lang.Object
	{
		public virtual bool Accessible { get; set; }
	}
}
