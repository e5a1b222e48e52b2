using System.Xml.Linq;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>
	/// The app's settings file: &lt;configuration&gt; with sections (style, android, appSettings, ...).
	/// </summary>
	public class AppConfiguration
	{
		readonly XDocument document;

		public AppConfiguration(string fileName)
		{
			FileName = fileName;
			document = XDocument.Load(fileName);
		}

		public ConfigurationSection AppSettings => this["appSettings"];
		public string FileName { get; }

		/// <summary>The section; one missing from the file is added empty.</summary>
		public ConfigurationSection this[string section]
		{
			get
			{
				lock (document)
				{
					var element = document.Root.Element(section);
					if (element == null)
						document.Root.Add(element = new XElement(section));
					return new ConfigurationSection(element);
				}
			}
		}

		public void SaveDocument()
		{
			lock (document)
				document.Save(FileName);
		}
	}
}
