using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alnotor.Warehouse;
using Alnotor.Warehouse.Compact;

namespace Alnotor.Infrastructure.Data
{
	/// <summary>The user's document types, and documents as plain files: DocumentsPath/type/id.xml of the open base.</summary>
	public static class DocumentStorage
	{
		/// <summary>The document types the logged-in user works with, as UpdateDescriptions last set them.</summary>
		public static List<DocumentType> Descriptions { get; private set; } = new List<DocumentType>();

		static string FileName(string typeName, string id) => Path.Combine(MainApp.CurrentApp.GetDocumentsPath(), Path.GetFileName(typeName), Path.GetFileName(id) + ".xml");

		/// <summary>Stores an open document so that it reopens after a restart.</summary>
		public static void Persist(Document document)
		{
			var file = FileName(document.DocumentTypeName, document.Id);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, document.ToString());
		}

		public static Document Load(string typeName, string id) => Parse(File.ReadAllText(FileName(typeName, id)));

		/// <summary>A document from its string (Document.ToString); a type the user does not have is taken by its name.</summary>
		public static Document Parse(string text)
		{
			var element = XElement.Parse(text);
			var type = (string)element.Attribute("type");
			return new Document(Descriptions.Find(t => t.Name == type) ?? new DocumentType { Name = type }, (string)element.Attribute("id"), (string)element.Attribute("name"));
		}

		public static void UpdateDescriptions(IEnumerable<DocumentType> documentTypes)
		{
			Descriptions = documentTypes.ToList();
		}
	}
}
