using System.IO;

namespace Alnotor.Infrastructure
{
	public static class PathConfiguration
	{
		/// <summary>The app's folder on the device's external storage.</summary>
		public static string MainPath => Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "MobileSMARTS");
	}
}
