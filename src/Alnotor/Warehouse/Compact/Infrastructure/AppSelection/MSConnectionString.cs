using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	public class MSConnectionString
	{
		public string[] AltHosts { get; }
		public string BaseIdentifierAsString { get; }
		public bool HaveAltHosts { get; }
		public string MainHost { get; }
		public string UrlScheme { get; }
		public static MSConnectionString Parse(string url, bool arg2) { throw new System.NotImplementedException(); }
	}
}
