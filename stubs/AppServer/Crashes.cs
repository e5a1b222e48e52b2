using Microsoft.AspNetCore.Builder;

namespace AppServer
{
	static class Crashes
	{
		public static void Map(WebApplication app)
		{
		}
	}
}
