using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class ActionsApplication
	{
		public static ActionsApplication Current { get; }
		public static Action GlobalCurrentAction { get; }
	}
}
