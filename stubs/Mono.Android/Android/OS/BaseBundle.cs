// Android stand-in. A bundle is a map of values.
using System.Collections.Generic;

namespace Android.OS
{
	public abstract class BaseBundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
		public bool ContainsKey(string key) => Map.ContainsKey(key);
		public bool GetBoolean(string key, bool defaultValue = false) => Map.GetValueOrDefault(key) is bool b ? b : defaultValue;
		public long GetLong(string key) => Map.GetValueOrDefault(key) is long l ? l : 0;
		public string GetString(string key) => Map.GetValueOrDefault(key) as string;
		public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
		public void PutBoolean(string key, bool value) => Map[key] = value;
		public void PutLong(string key, long value) => Map[key] = value;
		public void PutString(string key, string value) => Map[key] = value;
		/// <summary>
		/// Joins only key=value pairs with commas, without the Bundle[{...}] wrapping that
		/// Android's text has.
		/// </summary>
		public override string ToString() => string.Join(", ", System.Linq.Enumerable.Select(Map, p => p.Key + "=" + p.Value));
	}
}
