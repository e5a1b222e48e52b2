// Android stand-in.
namespace Android.Content
{
	/// <summary>
	/// Declares none of the abstract members, such as OnCreate and Query, that Android's
	/// ContentProvider requires subclasses to implement.
	/// </summary>
	public abstract class ContentProvider : Java.Lang.Object
	{
	}
}
