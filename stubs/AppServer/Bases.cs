using Microsoft.AspNetCore.Builder;

namespace AppServer
{
	static class Bases
	{
		public static void Map(WebApplication app)
		{
		}
	}
}
