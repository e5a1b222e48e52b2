// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public virtual ActionBar SupportActionBar { get; }
		public virtual void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { throw new System.NotImplementedException(); }
	}
}
