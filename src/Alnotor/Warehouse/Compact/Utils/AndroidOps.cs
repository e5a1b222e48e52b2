/*
 * Hands .apk files to the system installer through a FileProvider content URI. Packages shipped in
 * the assets are first copied to the plugins folder.
 */
using System.IO;
using Alnotor.Warehouse.Compact.Plugins;
using Android.Content;
using AndroidX.Core.Content;

namespace Alnotor.Warehouse.Compact.Utils
{
	public static class AndroidOps
	{
		/// <summary>Asks the system to install the .apk.</summary>
		public static void Install(Context context, string apkPath)
		{
			var intent = new Intent(Intent.ActionView);
			// The authority must match a FileProvider that the app declares, or GetUriForFile
			// throws.
			intent.SetDataAndType(FileProvider.GetUriForFile(context, "com.alnotor.android.MobileSMARTS.v3.provider", new Java.IO.File(apkPath)),
				"application/vnd.android.package-archive");
			// The read grant lets the installer open the URI; NewTask allows a context that is not
			// an activity.
			intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask);
			context.StartActivity(intent);
		}

		/// <summary>Installs an .apk shipped in the app's assets.</summary>
		public static void DeployFromAsset(Context context, string assetName, string assetsDir)
		{
			Directory.CreateDirectory(PluginManagerBase.PluginsFolder);
			string path = Path.Combine(PluginManagerBase.PluginsFolder, assetName);
			// File.Create overwrites an earlier copy of the same asset.
			using (var asset = context.Assets.Open(assetsDir + "/" + assetName))
			using (var file = File.Create(path))
				asset.CopyTo(file);
			Install(context, path);
		}
	}
}
