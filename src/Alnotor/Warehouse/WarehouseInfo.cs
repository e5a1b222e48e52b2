/*
 * A warehouse's id and display name, as Environment.Load reads them from warehouse elements.
 */
namespace Alnotor.Warehouse
{
	public class WarehouseInfo
	{
		public string Id { get; init; }
		public string Name { get; init; }
	}
}
