// Android stand-in. Saved to the device folder when the system kills the app (Host.Kill).
using System;
using System.Linq;
using System.Xml.Linq;

namespace Android.OS
{
	public sealed class Bundle : BaseBundle
	{
		internal void Save(string file) => new XElement("bundle", Map.Select(p => new XElement("v", new XAttribute("k", p.Key), new XAttribute("t", p.Value.GetType().FullName), p.Value))).Save(file);
		internal static Bundle Load(string file)
		{
			var bundle = new Bundle();
			foreach (var v in XElement.Load(file).Elements())
				bundle.Map[(string)v.Attribute("k")] = Convert.ChangeType(v.Value, Type.GetType((string)v.Attribute("t")), System.Globalization.CultureInfo.InvariantCulture);
			return bundle;
		}
	}
}
