// Android stand-in.
namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
	}
}
