using System;
using System.Collections.Generic;

namespace Alnotor.Compact.Common
{
	public static class SysProp
	{
		public static string GetProp(string name) { throw new System.NotImplementedException(); }
	}
}
