// Android stand-in. The action bar is the activity's toolbar.
using Android.Views;

namespace AndroidX.AppCompat.App
{
	sealed class ToolbarActionBar : ActionBar
	{
		readonly AndroidX.AppCompat.Widget.Toolbar toolbar;
		public ToolbarActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { this.toolbar = toolbar; }
		public override bool IsShowing => toolbar.Visibility == ViewStates.Visible;
		public override void Show() => toolbar.Visibility = ViewStates.Visible;
		public override void Hide() => toolbar.Visibility = ViewStates.Gone;
	}
}
