using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public static class Baloon
	{
		public static void ShowErrorAnyway(string message, int exposureTime = 0) { throw new System.NotImplementedException(); }
	}
}
