using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public class AppConfiguration
	{
		public ConfigurationSection AppSettings { get; }
		public string FileName { get; }
		public ConfigurationSection this[string section] => default;
		public void SaveDocument() { throw new System.NotImplementedException(); }
	}
}
