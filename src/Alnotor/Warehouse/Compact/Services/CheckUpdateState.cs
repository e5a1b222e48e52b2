using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public enum CheckUpdateState
	{
		Available,
		Unavailable,
	}
}
