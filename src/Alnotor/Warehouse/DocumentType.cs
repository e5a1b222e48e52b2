using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class DocumentType
	{
		public bool Virtual { get; }
	}
}
