/*
 * Whether an update check found a newer version.
 */
namespace Alnotor.Warehouse.Compact.Services
{
	public enum CheckUpdateState
	{
		Available,
		Unavailable,
	}
}
