// Android stand-in.
namespace Android.Content
{
	[System.Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1,
		NewTask = 268435456,
		SingleTop = 536870912,
	}
}
