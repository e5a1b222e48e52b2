// Android stand-in.
namespace Google.Android.Material.AppBar
{
	public class MaterialToolbar : AndroidX.AppCompat.Widget.Toolbar
	{
		public MaterialToolbar() { }
		public MaterialToolbar(global::Android.Content.Context context) : base(context) { }
	}
}
