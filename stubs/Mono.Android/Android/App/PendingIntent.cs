// Android stand-in.
namespace Android.App
{
	public sealed class PendingIntent : Java.Lang.Object
	{
		Android.Content.Intent intent;
		/// <summary>
		/// Context, requestCode and flags are ignored and nothing is registered; the result only
		/// wraps the intent for printing.
		/// </summary>
		public static PendingIntent GetActivity(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags) => new PendingIntent { intent = intent };
		public override string ToString() => "activity " + intent;
	}
}
