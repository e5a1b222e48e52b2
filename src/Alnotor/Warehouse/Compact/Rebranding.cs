using System.IO;
using Alnotor.Infrastructure;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;
using Android.Graphics;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>
	/// Brand name (BrandName.txt) and logo (Logo.png) of a base, from its folder (a folder name under MainPath/Documents,
	/// or a full path); the app-wide ones are the same files in MainPath.
	/// </summary>
	public static class Rebranding
	{
		const string BrandFile = "BrandName.txt", LogoFile = "Logo.png";

		static string BaseFile(string baseFolder, string name) => Path.Combine(AppInstanceInfo.GetAppInfoPath(), baseFolder, name);

		public static bool HasBrandName => File.Exists(Path.Combine(PathConfiguration.MainPath, BrandFile));
		public static bool HasBrandNameApplied { get; set; }
		public static bool HasLogoCaptionApplied { get; set; }

		public static bool HasBaseBrandName(string baseFolder) => !string.IsNullOrEmpty(baseFolder) && File.Exists(BaseFile(baseFolder, BrandFile));
		public static string GetBaseBrandName(string baseFolder) => File.ReadAllText(BaseFile(baseFolder, BrandFile)).Trim();
		public static string GetBrandName() => File.ReadAllText(Path.Combine(PathConfiguration.MainPath, BrandFile)).Trim();

		public static Bitmap GetBaseLogotypeCaption(string baseFolder) => string.IsNullOrEmpty(baseFolder) ? null : Decode(BaseFile(baseFolder, LogoFile));
		public static Bitmap GetLogotypeCaption() => Decode(Path.Combine(PathConfiguration.MainPath, LogoFile));

		/// <summary>The app's own logo: the first of the three resources that decodes.</summary>
		public static Bitmap GetLogotypeCaptionDefault(Android.Content.Res.Resources resources, int resId1, int resId2, int resId3, BitmapFactory.Options options)
		{
			return BitmapFactory.DecodeResource(resources, resId1, options) ?? BitmapFactory.DecodeResource(resources, resId2, options) ?? BitmapFactory.DecodeResource(resources, resId3, options);
		}

		static Bitmap Decode(string file) => File.Exists(file) ? BitmapFactory.DecodeFile(file) : null;
	}
}
