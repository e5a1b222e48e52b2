using Android.App;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// One "please wait" message at a time; Show again replaces its text.
	/// </summary>
	public static class WaitMessage
	{
		static AlertDialog dialog;

		public static void Hide(Android.Content.Context context) => FormStack.InvokeIfNeeded(() =>
		{
			dialog?.Dismiss();
			dialog = null;
		}, false);

		public static void Show(string text, Android.Content.Context context) => FormStack.InvokeIfNeeded(() =>
		{
			dialog ??= new AlertDialog.Builder(context).SetCancelable(false).Create();
			dialog.SetMessage(text);
			dialog.Show();
		}, false);
	}
}
