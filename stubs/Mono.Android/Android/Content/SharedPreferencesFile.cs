// Android stand-in. Shared preferences: one XML file per name under DIR/shared_prefs, in Android's format.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
	sealed class SharedPreferencesFile : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
	{
		static readonly Dictionary<string, SharedPreferencesFile> open = new Dictionary<string, SharedPreferencesFile>();
		readonly Dictionary<string, object> values = new Dictionary<string, object>(), changes = new Dictionary<string, object>();
		readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();
		readonly string file;

		internal static SharedPreferencesFile Get(string name)
		{
			lock (open)
				return open.TryGetValue(name, out var p) ? p : open[name] = new SharedPreferencesFile(Path.Combine(Android.App.Host.Data, "shared_prefs", name + ".xml"));
		}

		SharedPreferencesFile(string file)
		{
			this.file = file;
			if (File.Exists(file))
				foreach (var e in XElement.Load(file).Elements())
					values[(string)e.Attribute("name")] = e.Name.LocalName switch { "string" => e.Value, "boolean" => (bool)e.Attribute("value"), "int" => (int)e.Attribute("value"), _ => (object)(long)e.Attribute("value") };
		}

		/// <summary>
		/// A stored value of another type gives the default here, where Android throws
		/// ClassCastException.
		/// </summary>
		T Value<T>(string key, T def) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : def; }
		public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
		public bool GetBoolean(string key, bool defValue) => Value(key, defValue);
		public int GetInt(string key, int defValue) => Value(key, defValue);
		public string GetString(string key, string defValue) => Value(key, defValue);
		/// <summary>
		/// Edits go to the same object, so every editor shares one pending set, unlike Android,
		/// which gives a fresh editor each time.
		/// </summary>
		public ISharedPreferencesEditor Edit() => this;
		public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) { lock (listeners) listeners.Add(listener); }
		ISharedPreferencesEditor Put(string key, object value) { lock (values) changes[key] = value; return this; }
		public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
		public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
		public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

		/// <summary>
		/// Saves synchronously and calls listeners on the committing thread, not Android's main
		/// thread.
		/// </summary>
		public bool Commit()
		{
			List<string> keys;
			lock (values)
			{
				foreach (var c in changes)
					values[c.Key] = c.Value;
				keys = changes.Keys.ToList();
				changes.Clear();
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				new XElement("map", values.Select(v => v.Value is string s ? new XElement("string", new XAttribute("name", v.Key), s)
					: new XElement(v.Value switch { bool => "boolean", int => "int", _ => "long" }, new XAttribute("name", v.Key), new XAttribute("value", Convert(v.Value))))).Save(file);
			}
			List<ISharedPreferencesOnSharedPreferenceChangeListener> targets;
			lock (listeners)
				targets = listeners.ToList();
			foreach (var key in keys)
				foreach (var l in targets)
					l.OnSharedPreferenceChanged(this, key);
			return true;
		}

		static string Convert(object value) => System.Convert.ToString(value, CultureInfo.InvariantCulture).ToLowerInvariant();
	}
}
