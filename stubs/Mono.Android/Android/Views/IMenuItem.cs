// Android stand-in.
namespace Android.Views
{
	public interface IMenuItem : Android.Runtime.IJavaObject
	{
		int GroupId { get; }
		bool HasSubMenu { get; }
		Android.Graphics.Drawables.Drawable Icon { get; }
		bool IsVisible { get; }
		int ItemId { get; }
		int Order { get; }
		Java.Lang.ICharSequence TitleFormatted { get; }
		IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon);
		void SetShowAsAction(ShowAsAction actionEnum);
		IMenuItem SetVisible(bool visible);
	}
}
