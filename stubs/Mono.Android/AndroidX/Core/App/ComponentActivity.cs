// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.Core.App
{
	public class ComponentActivity : Android.App.Activity
	{
	}
}
