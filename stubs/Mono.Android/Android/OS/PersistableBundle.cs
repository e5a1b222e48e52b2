// Android stand-in.
namespace Android.OS
{
	public sealed class PersistableBundle : BaseBundle
	{
	}
}
