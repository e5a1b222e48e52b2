// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Mono.Data.Sqlite
{
	public enum SQLiteConfig
	{
		Serialized = 3,
	}
}
