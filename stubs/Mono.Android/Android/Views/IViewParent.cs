// Android stand-in.
namespace Android.Views
{
	public interface IViewParent : Android.Runtime.IJavaObject
	{
	}
}
