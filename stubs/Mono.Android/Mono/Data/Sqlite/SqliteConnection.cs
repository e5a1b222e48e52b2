// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Mono.Data.Sqlite
{
	public sealed class SqliteConnection
	{
		public static void SetConfig(SQLiteConfig config) { throw new System.NotImplementedException(); }
	}
}
