// Android stand-in.
namespace Android.Widget
{
	public enum LayoutRules
	{
		Above = 2,
		AlignParentBottom = 12,
	}
}
