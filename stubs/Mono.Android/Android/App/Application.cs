// Android stand-in.
namespace Android.App
{
	public class Application : Android.Content.ContextWrapper
	{
		public static Android.Content.Context Context => Host.App;
	}
}
