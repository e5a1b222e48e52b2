using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class UserGroup
	{
		public string Name { get; init; }
		/// <summary>The operation run when a user of the group has logged in.</summary>
		public string OnStartHandlerName { get; init; }
		public List<DocumentType> DocumentTypes { get; } = new List<DocumentType>();

		public List<DocumentType> GetDocumentTypes(bool hideDemoDocumentTypes) => hideDemoDocumentTypes ? DocumentTypes.FindAll(t => !t.Demo) : DocumentTypes;
	}
}
