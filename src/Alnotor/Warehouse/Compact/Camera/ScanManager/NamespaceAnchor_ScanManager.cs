/*
 * An empty static class that gives this namespace a type.
 */
namespace Alnotor.Warehouse.Compact.Camera.ScanManager
{
	internal static class NamespaceAnchor_ScanManager
	{
	}
}
