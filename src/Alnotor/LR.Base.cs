using System.IO;
using System.Linq;

namespace Alnotor
{
	/// <summary>A base may ship its translations: Localization/LANG.xml in its folder, in the format of the app's ones.</summary>
	public static partial class LR
	{
		static string deviceLanguage;

		/// <summary>The language of the open base's translations; null when it ships none.</summary>
		public static LocalizationAssets CurrentLocalizationAssets { get; private set; }

		/// <summary>Takes the open base's language (its translation for the device language, else its first one; none: the device's) and loads its texts.</summary>
		public static void Initialize(string documentsPath)
		{
			deviceLanguage ??= Language;
			var file = BaseTranslation(documentsPath);
			CurrentLocalizationAssets = file == null ? null : new LocalizationAssets { LanguageCode = Path.GetFileNameWithoutExtension(file) };
			var language = CurrentLocalizationAssets?.LanguageCode ?? deviceLanguage;
			if (language != Language)
			{
				Java.Util.Locale.Default = new Java.Util.Locale(language);
				lock (translations)
					translations.Clear();
				InitializeAssets();
			}
			LoadFile(file);
		}

		/// <summary>Loads the open base's texts again after its download; translations of another language start over.</summary>
		public static void InitializeBaseOnly(string documentsPath)
		{
			var file = BaseTranslation(documentsPath);
			if (Path.GetFileNameWithoutExtension(file) != CurrentLocalizationAssets?.LanguageCode)
				Initialize(documentsPath);
			else
				LoadFile(file);
		}

		static void LoadFile(string file)
		{
			if (file != null)
				using (var stream = File.OpenRead(file))
					Load(stream);
		}

		static string BaseTranslation(string documentsPath)
		{
			var folder = Path.Combine(documentsPath, "Localization");
			if (!Directory.Exists(folder))
				return null;
			var own = Path.Combine(folder, (deviceLanguage ?? Language) + ".xml");
			return File.Exists(own) ? own : Directory.GetFiles(folder, "*.xml").OrderBy(f => f).FirstOrDefault();
		}
	}
}
