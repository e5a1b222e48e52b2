// Android stand-in.
namespace Android.Preferences
{
	public class PreferenceManager : Java.Lang.Object
	{
		public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context) => context.GetSharedPreferences(context.PackageName + "_preferences", Android.Content.FileCreationMode.Private);
	}
}
