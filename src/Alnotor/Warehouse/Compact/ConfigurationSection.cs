using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public class ConfigurationSection
	{
		public string this[string key] => default;
		public bool GetBoolean(string key) { throw new System.NotImplementedException(); }
		public bool GetBoolean(string key, bool defaultValue) { throw new System.NotImplementedException(); }
	}
}
