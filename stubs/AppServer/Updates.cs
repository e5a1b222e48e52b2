using Microsoft.AspNetCore.Builder;

namespace AppServer
{
	static class Updates
	{
		public static void Map(WebApplication app)
		{
		}
	}
}
