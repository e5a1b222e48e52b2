using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Alnotor
{
	/// <summary>
	/// User texts: the English text is the key; a translation for the device language (Localization/LANG.xml from the
	/// assets or an assembly, &lt;s key="English"&gt;translated&lt;/s&gt;) replaces it when loaded.
	/// </summary>
	public static partial class LR
	{
		static readonly Dictionary<string, string> translations = new Dictionary<string, string>();

		static string Language => Java.Util.Locale.Default.Language;

		public static string Get(string text)
		{
			lock (translations)
				return text != null && translations.TryGetValue(text, out var translated) ? translated : text;
		}

		/// <summary>Log texts stay in English.</summary>
		public static string GetLog(string text) => text;

		public static void InitializeAssets()
		{
			var assets = Android.App.Application.Context.Assets;
			if (assets.List("Localization").Contains(Language + ".xml"))
				using (var stream = assets.Open("Localization/" + Language + ".xml"))
					Load(stream);
		}

		public static void LoadLocalizationFromAssembly(System.Reflection.Assembly assembly)
		{
			var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("Localization." + Language + ".xml"));
			if (name != null)
				using (var stream = assembly.GetManifestResourceStream(name))
					Load(stream);
		}

		static void Load(Stream stream)
		{
			var entries = XElement.Load(stream).Elements("s");
			lock (translations)
				foreach (var e in entries)
					translations[(string)e.Attribute("key")] = e.Value;
		}
	}
}
