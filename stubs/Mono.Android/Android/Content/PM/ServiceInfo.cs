// Android stand-in.
namespace Android.Content.PM
{
	public class ServiceInfo : ComponentInfo
	{
	}
}
