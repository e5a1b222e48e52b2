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
	}
}
