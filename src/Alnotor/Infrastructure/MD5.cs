using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure
{
	public static class MD5
	{
		public static bool IsMD5FromEmptyString(string value) { throw new System.NotImplementedException(); }
	}
}
