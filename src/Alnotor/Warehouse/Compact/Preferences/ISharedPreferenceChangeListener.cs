/*
 * Declares one event that passes a shared-preferences object and a string.
 */
namespace Alnotor.Warehouse.Compact.Preferences
{
	public interface ISharedPreferenceChangeListener
	{
		event System.Action<Android.Content.ISharedPreferences, string> OnChangeSharedPreference;
	}
}
