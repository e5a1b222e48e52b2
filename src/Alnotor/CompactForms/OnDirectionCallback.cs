/*
 * Receives a tapped link's href and type from TextBlock's OnUrlDirection event.
 */
namespace Alnotor.CompactForms
{
	public delegate void OnDirectionCallback(string direction, string actionType);
}
