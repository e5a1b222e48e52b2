/*
 * Delegate for handlers that receive activity result codes.
 */
namespace Alnotor.CompactForms
{
	public delegate void ActivityResultEventHandler(object sender, ActivityResultEventArgs e);
}
