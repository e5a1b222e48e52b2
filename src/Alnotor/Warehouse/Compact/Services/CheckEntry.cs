/*
 * Selects which major-version comparison IsCriticalVersionDifference applies between app and
 * server.
 */
namespace Alnotor.Warehouse.Compact.Services
{
	public enum CheckEntry
	{
		PCToServerMajorVersions,
		ServerToPCMajorVersions,
		ServerToPCVersions,
	}
}
