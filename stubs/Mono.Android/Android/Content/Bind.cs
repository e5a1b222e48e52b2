// Stand-in for the Android platform (host), not Android itself.
namespace Android.Content
{
	[System.Flags]
	public enum Bind
	{
		AutoCreate = 1,
	}
}
