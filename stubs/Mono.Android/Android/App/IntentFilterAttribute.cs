// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : System.Attribute
	{
		public IntentFilterAttribute(string[] actions) { }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
	}
}
