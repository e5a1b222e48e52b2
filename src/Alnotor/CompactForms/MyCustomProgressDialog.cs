using Android.App;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// A progress dialog with a title, shown and dismissed on the calling looper thread (BaseForm's UIThread while the main one waits).
	/// </summary>
	public class MyCustomProgressDialog
	{
		AlertDialog dialog;

		public void Dismiss() => dialog.Dismiss();

		public static MyCustomProgressDialog ShowDialog(string title, int theme)
		{
			var progress = new MyCustomProgressDialog();
			progress.dialog = new AlertDialog.Builder(Common.ActiveContext).SetMessage(title).SetCancelable(false).Show();
			return progress;
		}
	}
}
