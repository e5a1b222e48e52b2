// Android stand-in.
namespace Mono.Data.Sqlite
{
	public enum SQLiteConfig
	{
		Serialized = 3,
	}
}
