// Android stand-in.
namespace Android.Content.PM
{
	public class ResolveInfo : Java.Lang.Object
	{
		public ServiceInfo ServiceInfo { get; set; }
		public ActivityInfo ActivityInfo { get; set; }
	}
}
