/*
 * Lists the action bar theme choices; Custom is the only value.
 */
namespace Alnotor.CompactForms.ActionBar
{
	public enum ActionBarTheme
	{
		Custom,
	}
}
