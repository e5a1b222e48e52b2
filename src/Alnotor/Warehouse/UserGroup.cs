using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class UserGroup
	{
		public string OnStartHandlerName { get; }
		public List<DocumentType> GetDocumentTypes(bool hideDemoDocumentTypes) { throw new System.NotImplementedException(); }
	}
}
