using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class FormSession
	{
		public object this[string key] { get => default; set { } }
		public bool Contains(string key) { throw new System.NotImplementedException(); }
		public bool GetBoolean(string key, bool defaultValue) { throw new System.NotImplementedException(); }
		public string GetString(string key) { throw new System.NotImplementedException(); }
		public void Remove(string key) { throw new System.NotImplementedException(); }
	}
}
