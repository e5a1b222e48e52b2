using System;
using System.Collections.Generic;

namespace Alnotor.Licensing
{
	public static class GO
	{
		public static string DecryptForDevice(string value) { throw new System.NotImplementedException(); }
	}
}
