// Android stand-in.
namespace Android.Views
{
	public interface IViewManager : Android.Runtime.IJavaObject
	{
	}
}
