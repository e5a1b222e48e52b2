// Android stand-in.
namespace Mono.Data.Sqlite
{
	public sealed class SqliteConnection
	{
		/// <summary>
		/// Does nothing here; Mono.Data.Sqlite sets SQLite's threading mode.
		/// </summary>
		public static void SetConfig(SQLiteConfig config) { }
	}
}
