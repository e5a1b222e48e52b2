/*
 * How a workflow run ended: cancelled by the user, or completed.
 */
namespace Alnotor.Warehouse
{
	public enum ApplicationState
	{
		Cancelled,
		Completed,
	}
}
