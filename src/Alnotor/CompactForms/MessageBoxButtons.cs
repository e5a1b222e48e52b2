/*
 * Which buttons MessageBox shows: OK alone, Yes and No, or those plus "Do not ask again".
 */
namespace Alnotor.CompactForms
{
	public enum MessageBoxButtons
	{
		OK,
		YesNo,
		YesNoNeverAsk,
	}
}
