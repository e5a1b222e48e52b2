// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public sealed class MetaDataAttribute : System.Attribute
	{
		public MetaDataAttribute(string name) { }
		public string Value { get; set; }
	}
}
