// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public class Application : Android.Content.ContextWrapper
	{
		public static Android.Content.Context Context { get; }
	}
}
