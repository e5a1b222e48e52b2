// Android stand-in.
namespace Android.Content.Res
{
	public sealed class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; }
		public Java.Util.Locale Locale { get; private set; }
		public void SetLocale(Java.Util.Locale loc) => Locale = loc;
	}
}
