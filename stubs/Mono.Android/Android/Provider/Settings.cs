// Android stand-in. Settings.Secure.android_id: stable per device folder.
using System.IO;

namespace Android.Provider
{
	public sealed class Settings : Java.Lang.Object
	{
		public sealed class Secure : Java.Lang.Object
		{
			public const string AndroidId = "android_id";
			public static string GetString(Android.Content.ContentResolver resolver, string name)
			{
				var file = Path.Combine(Android.App.Host.Data, "android_id");
				// Only android_id is served; every other name gives null here.
				if (name != AndroidId)
					return null;
				if (!File.Exists(file))
					File.WriteAllText(file, System.Guid.NewGuid().ToString("N").Substring(0, 16));
				return File.ReadAllText(file);
			}
		}
	}
}
