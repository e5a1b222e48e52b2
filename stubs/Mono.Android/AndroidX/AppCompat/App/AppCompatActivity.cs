// Android stand-in.
namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public virtual ActionBar SupportActionBar { get; private set; }
		public virtual void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			// Rebinding Context lets a tapped menu item reach this activity.
			toolbar.Context = this;
			SupportActionBar = new ToolbarActionBar(toolbar);
			Android.App.Host.Post(() => OnCreateOptionsMenu(toolbar.Menu));
		}
	}
}
