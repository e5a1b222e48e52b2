using System.Linq;
using System.Xml.Linq;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>
	/// One section of the settings file: &lt;add key=".." value=".."/&gt; entries; a missing key reads as null.
	/// </summary>
	public class ConfigurationSection
	{
		readonly XElement element;

		public ConfigurationSection(XElement element)
		{
			this.element = element;
		}

		XElement Entry(string key) => element.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == key);

		public string this[string key]
		{
			get => (string)Entry(key)?.Attribute("value");
			set
			{
				var entry = Entry(key);
				if (entry == null)
					element.Add(entry = new XElement("add", new XAttribute("key", key)));
				entry.SetAttributeValue("value", value);
			}
		}

		public bool GetBoolean(string key) => GetBoolean(key, false);

		public bool GetBoolean(string key, bool defaultValue) => bool.TryParse(this[key], out var value) ? value : defaultValue;
	}
}
