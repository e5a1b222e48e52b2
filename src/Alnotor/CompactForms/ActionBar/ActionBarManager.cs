using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;

namespace Alnotor.CompactForms.ActionBar
{
	/// <summary>The activity's action bar: the toolbar of the current layout with the drawer toggle, logo, title and exchange indicator.</summary>
	public class ActionBarManager
	{
		private readonly MainActivity _activity;
		private AndroidX.AppCompat.Widget.Toolbar _toolbar;
		private DrawerLayout _drawer;
		private ActionBarDrawerToggle _toggle;
		private ImageView _logoView;
		private TextView _busyView;
		private Android.Graphics.Drawables.Drawable _logo;
		private string _title;
		private bool _visible = true;
		private int _busy;

		public ActionBarManager(MainActivity activity)
		{
			_activity = activity;
			FormStack.Opened += (s, e) => RefreshTitle();
			FormStack.Closed += (s, e) => RefreshTitle();
		}

		public int IcBack { get; set; }
		public int IcMenuSave { get; set; }
		public int IcSearch { get; set; }
		public int OverflowIcon { get; set; }
		public int SearchCloseBtn { get; set; }
		public int SearchMagIcon { get; set; }
		public int SearchSrcText { get; set; }

		/// <summary>The layout has the left panel instead of a drawer.</summary>
		public bool IsInLandscapeMode { get; private set; }

		public ActionBarDrawerToggle GetActionBarDrawerToggle() => _toggle;

		/// <summary>Takes over a newly inflated toolbar: drawer toggle (not with the left panel), logo, title, indicator.</summary>
		public void InitializeActionBarDrawerToggle(DrawerLayout drawer, AndroidX.AppCompat.Widget.Toolbar toolbar, bool landscapeMode)
		{
			_toolbar = toolbar;
			_drawer = drawer;
			IsInLandscapeMode = landscapeMode;
			_toggle = null;
			if (!landscapeMode)
			{
				_toggle = new ActionBarDrawerToggle();
				var menuButton = new ImageView(_activity) { ContentDescription = LR.Get("Menu") };
				menuButton.Click += (s, e) => ToggleDrawer();
				toolbar.AddView(menuButton);
				var navigation = FindNavigationView();
				if (navigation != null)
					navigation.Visibility = ViewStates.Gone;
			}
			_logoView = new ImageView(_activity) { ContentDescription = "Logo", Visibility = ViewStates.Gone };
			_busyView = new TextView(_activity) { Text = LR.Get("Exchanging data..."), Visibility = ViewStates.Gone };
			toolbar.AddView(_logoView);
			toolbar.AddView(_busyView);
			Apply();
		}

		private NavigationView FindNavigationView()
		{
			for (int i = 0; i < _drawer.ChildCount; i++)
				if (_drawer.GetChildAt(i) is NavigationView view)
					return view;
			return null;
		}

		private void ToggleDrawer()
		{
			var navigation = FindNavigationView();
			if (navigation != null)
				navigation.Visibility = navigation.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
		}

		/// <summary>Closes the drawer (after a menu item was chosen); the left panel stays.</summary>
		public void CloseDrawer()
		{
			if (_toggle != null && FindNavigationView() is NavigationView navigation)
				navigation.Visibility = ViewStates.Gone;
		}

		/// <summary>Shows the stored state on the current toolbar.</summary>
		public void Apply()
		{
			if (_toolbar == null)
				return;
			var bar = _activity.SupportActionBar;
			if (bar != null && _visible && _activity.ActionBarShowDefault)
				bar.Show();
			else
				bar?.Hide();
			_logoView.Visibility = _logo != null ? ViewStates.Visible : ViewStates.Gone;
			_busyView.Visibility = _busy > 0 ? ViewStates.Visible : ViewStates.Gone;
			RefreshTitle();
		}

		/// <summary>The title: the one set by SetTitle (brand, state), else the top form's caption.</summary>
		public void RefreshTitle()
		{
			var title = _title ?? FormStack.Top?.Text;
			if (_toolbar != null && title != null)
				_toolbar.Title = title;
		}

		public void SetTitle(string title)
		{
			_title = title;
			Invoke(RefreshTitle);
		}

		public void SetLogo(Android.Graphics.Drawables.Drawable logo)
		{
			_logo = logo;
			Invoke(Apply);
		}

		/// <summary>Shows or hides the action bar; the style settings and the device can keep it hidden.</summary>
		public void SetActionBarVisibility(bool visible)
		{
			_visible = visible;
			Invoke(Apply);
		}

		public void UpdateTheme(ActionBarTheme theme)
		{
			Invoke(Apply);
		}

		/// <summary>Exchange started: the indicator shows until every started exchange has stopped.</summary>
		public void StartAnimate()
		{
			System.Threading.Interlocked.Increment(ref _busy);
			Invoke(Apply);
		}

		public void StopAnimate()
		{
			if (System.Threading.Interlocked.Decrement(ref _busy) < 0)
				System.Threading.Interlocked.Exchange(ref _busy, 0);
			Invoke(Apply);
		}

		private static void Invoke(System.Action action)
		{
			FormStack.InvokeIfNeeded(new System.Threading.ThreadStart(action), false);
		}
	}
}
