namespace Alnotor.Warehouse
{
	/// <summary>A document of the open base; issue 7 opens and stores them.</summary>
	public class Document
	{
		public DocumentType DocumentType { get; }
		public string DocumentTypeName { get; }
		public string Id { get; }
		public string NameOrId { get; }
	}
}
