using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class Action
	{
		public bool Interactive { get; }
		public string NameOrId { get; }
	}
}
