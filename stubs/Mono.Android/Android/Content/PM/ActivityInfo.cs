// Stand-in for the Android platform (host), not Android itself.
namespace Android.Content.PM
{
	public class ActivityInfo : ComponentInfo
	{
	}
}
