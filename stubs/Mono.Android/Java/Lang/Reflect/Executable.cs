// Android stand-in.
namespace Java.Lang.Reflect
{
	public abstract class Executable : AccessibleObject
	{
	}
}
