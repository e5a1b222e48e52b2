using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class Document
	{
		public DocumentType DocumentType { get; }
		public string DocumentTypeName { get; }
		public string Id { get; }
		public string NameOrId { get; }
	}
}
