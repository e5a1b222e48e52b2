// Android stand-in.
namespace Android.Views
{
	public class ContextThemeWrapper : Android.Content.ContextWrapper
	{
	}
}
