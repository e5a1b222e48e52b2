// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Google.Android.Material.Internal
{
	public class ScrimInsetsFrameLayout : global::Android.Widget.FrameLayout
	{
	}
}
