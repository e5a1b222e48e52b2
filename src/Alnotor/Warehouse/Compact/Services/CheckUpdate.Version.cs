using System;
using System.Text;
using Alnotor.Infrastructure.Data;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;

namespace Alnotor.Warehouse.Compact.Services
{
	public static partial class CheckUpdate
	{
		/// <summary>The version of the base's app server (DataServerUrl/version); null for a base with no server.</summary>
		public static Version GetServerVersion(AppInstanceInfo info)
		{
			if (string.IsNullOrEmpty(info.DataServerUrl))
				return null;
			var version = Version.Parse(Encoding.UTF8.GetString(MainApp.DataStorageService.Get(info, "version")).Trim());
			DataStorage.LastServerVersion = version;
			return version;
		}

		public static bool IsCriticalVersionDifferenceWith(CheckEntry entry, AppInstanceInfo info, Version serverVersion)
		{
			return IsCriticalVersionDifference(entry, MainApp.GetVersion(), serverVersion);
		}

		/// <summary>Major versions: ServerToPCVersions any difference, PCToServerMajorVersions server newer, ServerToPCMajorVersions app newer.</summary>
		public static bool IsCriticalVersionDifference(CheckEntry entry, Version app, Version server)
		{
			if (server == null)
				return false;
			switch (entry)
			{
				case CheckEntry.PCToServerMajorVersions:
					return server.Major > app.Major;
				case CheckEntry.ServerToPCMajorVersions:
					return app.Major > server.Major;
				default:
					return server.Major != app.Major;
			}
		}
	}
}
