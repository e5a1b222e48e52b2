using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public static class IntentPinger
	{
		public static void Start() { throw new System.NotImplementedException(); }
		public static void Stop() { throw new System.NotImplementedException(); }
	}
}
