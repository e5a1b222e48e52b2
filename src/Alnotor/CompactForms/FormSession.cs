using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// Values the forms and the start-up flow share while the app runs (a missing key reads as null).
	/// </summary>
	public class FormSession
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public object this[string key]
		{
			get { lock (values) return values.GetValueOrDefault(key); }
			set { lock (values) values[key] = value; }
		}

		public bool Contains(string key)
		{
			lock (values)
				return values.ContainsKey(key);
		}

		public bool GetBoolean(string key, bool defaultValue)
		{
			var value = this[key];
			return value is bool b ? b : value is string s && bool.TryParse(s, out var parsed) ? parsed : defaultValue;
		}

		public string GetString(string key) => this[key]?.ToString();

		public void Remove(string key)
		{
			lock (values)
				values.Remove(key);
		}
	}
}
