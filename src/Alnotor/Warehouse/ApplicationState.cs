using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public enum ApplicationState
	{
		Cancelled,
		Completed,
	}
}
