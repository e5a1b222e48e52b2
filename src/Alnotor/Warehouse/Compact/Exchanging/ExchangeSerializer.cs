/*
 * Converts AppInstanceInfo objects to and from XML with one XmlSerializer. Deserialize accepts
 * only a document whose root element is AppInstance and throws FormatException for any other root.
 * Serialize writes without the XML declaration and without namespace declarations.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;

namespace Alnotor.Warehouse.Compact.Exchanging
{
	/// <summary>Text of the objects exchanged with the servers and kept on the device (XML).</summary>
	public class ExchangeSerializer
	{
		readonly XmlSerializer _appInstance = new XmlSerializer(typeof(AppInstanceInfo));

		public object Deserialize(string data)
		{
			using var reader = XmlReader.Create(new StringReader(data));
			reader.MoveToContent();
			if (reader.LocalName != "AppInstance")
				throw new FormatException("Unknown object: " + reader.LocalName);
			return _appInstance.Deserialize(reader);
		}

		public string Serialize(AppInstanceInfo info)
		{
			var text = new StringWriter();
			using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
				_appInstance.Serialize(writer, info, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
			return text.ToString();
		}
	}
}
