/*
 * Lists dialog outcomes: neutral, ok, yes or no.
 */
namespace Alnotor.CompactForms
{
	public enum DialogResult
	{
		Neutral,
		Ok,
		Yes,
		No,
	}
}
