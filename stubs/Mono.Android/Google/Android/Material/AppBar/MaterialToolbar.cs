// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Google.Android.Material.AppBar
{
	public class MaterialToolbar : AndroidX.AppCompat.Widget.Toolbar
	{
	}
}
