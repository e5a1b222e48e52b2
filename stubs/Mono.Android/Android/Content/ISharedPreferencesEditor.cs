// Android stand-in.
namespace Android.Content
{
	/// <summary>
	/// Has no Apply, Remove or Clear, which Android's editor provides.
	/// </summary>
	public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
	{
		bool Commit();
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutString(string key, string value);
	}
}
