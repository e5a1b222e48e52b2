// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string pathname) { }
	}
}
