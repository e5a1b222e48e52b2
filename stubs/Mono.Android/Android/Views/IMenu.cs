// Android stand-in.
namespace Android.Views
{
	public interface IMenu : Android.Runtime.IJavaObject
	{
		IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title);
		IMenuItem Add(int groupId, int itemId, int order, string title);
		IMenuItem Add(string title);
		IMenuItem FindItem(int id);
		IMenuItem GetItem(int index);
		void Clear();
		int Size();
	}
}
