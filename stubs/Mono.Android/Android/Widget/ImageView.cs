// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Widget
{
	public class ImageView : Android.Views.View
	{
	}
}
