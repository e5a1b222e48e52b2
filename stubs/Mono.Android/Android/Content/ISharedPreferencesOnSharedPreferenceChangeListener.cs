// Android stand-in.
namespace Android.Content
{
	public interface ISharedPreferencesOnSharedPreferenceChangeListener : Android.Runtime.IJavaObject
	{
		void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key);
	}
}
