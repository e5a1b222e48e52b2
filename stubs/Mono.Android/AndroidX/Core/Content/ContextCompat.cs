// Android stand-in.
namespace AndroidX.Core.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		public static Android.Content.PM.Permission CheckSelfPermission(Android.Content.Context context, string permission) => Android.App.Host.IsGranted(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
		/// <summary>
		/// Ignores id and returns an empty list here.
		/// </summary>
		public static Android.Content.Res.ColorStateList GetColorStateList(Android.Content.Context context, int id) => new Android.Content.Res.ColorStateList();
	}
}
