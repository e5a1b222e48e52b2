using Microsoft.AspNetCore.Builder;

namespace AppServer
{
	static class Integrations
	{
		public static void Map(WebApplication app)
		{
		}
	}
}
