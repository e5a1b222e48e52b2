using System;
using System.Xml.Linq;

namespace Alnotor.Warehouse
{
	/// <summary>A document of the open base; its string (ToString) is what DocumentStorage stores and intents carry.</summary>
	public class Document
	{
		public Document(DocumentType type, string id = null, string name = null)
		{
			DocumentType = type;
			Id = string.IsNullOrEmpty(id) ? Guid.NewGuid().ToString("N").Substring(0, 8) : id;
			Name = name;
		}

		public DocumentType DocumentType { get; }
		public string DocumentTypeName => DocumentType.Name;
		public string Id { get; }
		public string Name { get; }
		public string NameOrId => string.IsNullOrEmpty(Name) ? Id : Name;

		public override string ToString() => new XElement("document", new XAttribute("id", Id), new XAttribute("type", DocumentTypeName), new XAttribute("name", Name ?? "")).ToString(SaveOptions.DisableFormatting);
	}
}
