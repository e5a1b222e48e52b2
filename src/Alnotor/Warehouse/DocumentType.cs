namespace Alnotor.Warehouse
{
	public class DocumentType
	{
		public string Name { get; init; }
		/// <summary>A sample type, hidden with the hideDemoDocumentTypes setting.</summary>
		public bool Demo { get; init; }
		/// <summary>Its documents are not stored.</summary>
		public bool Virtual { get; init; }
	}
}
