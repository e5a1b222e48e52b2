// Android stand-in.
namespace AndroidX.Activity
{
	public class ComponentActivity : AndroidX.Core.App.ComponentActivity
	{
	}
}
