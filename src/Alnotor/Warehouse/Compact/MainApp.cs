using System.IO;
using Alnotor.Infrastructure;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static AppConfiguration Configuration { get; private set; }
		public static Android.Content.Context Context { get; set; }
		public static string LaunchDirectory => PathConfiguration.MainPath;

		/// <summary>Opens the log file in the app's folder (entries logged before are written into it).</summary>
		public static void InitLogger(Android.Content.Context context)
		{
			Log.Open(Path.Combine(PathConfiguration.MainPath, "log.txt"));
			Log.Write($"{context.PackageName} {context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName} on {Android.OS.Build.Manufacturer} {Android.OS.Build.Model}, Android {Android.OS.Build.VERSION.Release}", Log.LogType.Info);
		}

		/// <summary>Reads MainPath/settings.xml, copying the shipped settings.xml there first if it is absent.</summary>
		public static void LoadDefaultConfiguration(Android.Content.Context context)
		{
			var fileName = Path.Combine(PathConfiguration.MainPath, "settings.xml");
			if (!File.Exists(fileName))
			{
				Directory.CreateDirectory(PathConfiguration.MainPath);
				using (var asset = context.Assets.Open("settings.xml"))
				using (var file = File.Create(fileName))
					asset.CopyTo(file);
			}
			Configuration = new AppConfiguration(fileName);
		}

		/// <summary>Applies the localization's language as the default locale (and to the resources if updateResources).</summary>
		public static void UpdateLocalization(bool updateResources)
		{
			var language = LR.CurrentLocalizationAssets?.LanguageCode;
			if (language == null)
				return;
			var locale = new Java.Util.Locale(language);
			Java.Util.Locale.Default = locale;
			var resources = (Context ?? Alnotor.CompactForms.Common.Context)?.Resources;
			if (updateResources && resources != null)
			{
				resources.Configuration.SetLocale(locale);
				resources.UpdateConfiguration(resources.Configuration, resources.DisplayMetrics);
			}
		}
	}
}
