// Android stand-in. External storage is DIR/storage of the device folder.
namespace Android.OS
{
	public class Environment : Java.Lang.Object
	{
		public const string DirectoryDownloads = "Download";
		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Android.App.Host.Storage);
		public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(Android.App.Host.Storage, type));
	}
}
