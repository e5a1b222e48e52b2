/*
 * Pairs an update check's outcome with the offered version description.
 */
namespace Alnotor.Warehouse.Compact.Services
{
	public class CheckUpdateStatus
	{
		public CheckUpdate.SoftwareVersionDescription SoftwareVersionDescription { get; set; }
		public CheckUpdateState State { get; set; }
	}
}
