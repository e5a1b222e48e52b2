// Android stand-in.
namespace Android.Views
{
	public interface IMenu : Android.Runtime.IJavaObject
	{
		IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title);
		IMenuItem Add(string title);
		IMenuItem GetItem(int index);
		int Size();
	}
}
