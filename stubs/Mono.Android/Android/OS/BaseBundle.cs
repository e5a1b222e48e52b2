// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public abstract class BaseBundle : Java.Lang.Object
	{
		public bool ContainsKey(string key) { throw new System.NotImplementedException(); }
		public bool GetBoolean(string key, bool defaultValue) { throw new System.NotImplementedException(); }
		public long GetLong(string key) { throw new System.NotImplementedException(); }
		public string GetString(string key) { throw new System.NotImplementedException(); }
		public string GetString(string key, string defaultValue) { throw new System.NotImplementedException(); }
		public void PutLong(string key, long value) { throw new System.NotImplementedException(); }
		public void PutString(string key, string value) { throw new System.NotImplementedException(); }
	}
}
