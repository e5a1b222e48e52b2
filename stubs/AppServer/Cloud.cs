using Microsoft.AspNetCore.Builder;

namespace AppServer
{
	static class Cloud
	{
		public static void Map(WebApplication app)
		{
		}
	}
}
