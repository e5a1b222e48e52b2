// Android stand-in.
namespace AndroidX.Core.App
{
	public class ComponentActivity : Android.App.Activity
	{
	}
}
