// Android stand-in.
namespace Android.Views
{
	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
	}
}
