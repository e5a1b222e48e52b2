using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public static class GeoLocationService
	{
		public static void Start() { throw new System.NotImplementedException(); }
	}
}
