using Android.App;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// A progress dialog with a title, shown from any thread.
	/// </summary>
	public class MyCustomProgressDialog
	{
		AlertDialog dialog;

		public void Dismiss() => FormStack.InvokeIfNeeded(dialog.Dismiss, false);

		public static MyCustomProgressDialog ShowDialog(string title, int theme)
		{
			var progress = new MyCustomProgressDialog();
			progress.dialog = new AlertDialog.Builder(Common.ActiveContext).SetMessage(title).SetCancelable(false).Create();
			FormStack.InvokeIfNeeded(progress.dialog.Show, false);
			return progress;
		}
	}
}
