// Android stand-in.
namespace Android.Graphics
{
	public class BitmapFactory : Java.Lang.Object
	{
		public class Options : Java.Lang.Object
		{
			public Options() { }
			public bool InScaled { get; set; }
		}

		/// <summary>
		/// Any existing file gives an empty bitmap, whatever its contents; DecodeResource ignores
		/// the id.
		/// </summary>
		public static Bitmap DecodeFile(string pathName) => System.IO.File.Exists(pathName) ? new Bitmap() : null;
		public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id, Options opts) => new Bitmap();
	}
}
