// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.Activity
{
	public class ComponentActivity : AndroidX.Core.App.ComponentActivity
	{
	}
}
