/*
 * A non-cancelable dialog with a message and a TextView for the percentage. Changing Indeterminate
 * or ProgressValue rewrites that text, and Show, Hide and the text updates all go through
 * FormStack.InvokeIfNeeded.
 */
using Android.App;
using Android.Widget;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// A progress message: its text, the percentage unless Indeterminate, and a cancel button if cancelable.
	/// </summary>
	public class ProgressMessage
	{
		readonly AlertDialog dialog;
		readonly TextView percent;
		bool indeterminate;
		int progressValue;

		public ProgressMessage(string text) : this(text, false, true, null, null) { }

		public ProgressMessage(string text, bool cancelable, bool indeterminate, string cancelText) : this(text, cancelable, indeterminate, cancelText, null) { }

		public ProgressMessage(string text, bool cancelable, bool indeterminate, string cancelText, System.Action onCancel)
		{
			var context = Common.ActiveContext;
			percent = new TextView(context);
			var builder = new AlertDialog.Builder(context).SetMessage(text).SetView(percent).SetCancelable(false);
			// The cancel button runs onCancel if one is given; as an AlertDialog button it also
			// dismisses the dialog.
			if (cancelable)
				builder.SetNegativeButton(cancelText, (s, e) => onCancel?.Invoke());
			dialog = builder.Create();
			// Set through the property so that the text starts as "" or "0%".
			Indeterminate = indeterminate;
		}

		public bool Indeterminate
		{
			get => indeterminate;
			set
			{
				indeterminate = value;
				Update();
			}
		}

		public int ProgressValue
		{
			get => progressValue;
			set
			{
				progressValue = value;
				Update();
			}
		}

		/// <summary>
		/// A ProgressValue of 42 shows "42%". Indeterminate shows an empty text but keeps the
		/// stored value.
		/// </summary>
		void Update() => FormStack.InvokeIfNeeded(() => percent.Text = indeterminate ? "" : progressValue + "%", false);

		public void Hide() => FormStack.InvokeIfNeeded(dialog.Dismiss, false);

		public void Show() => FormStack.InvokeIfNeeded(dialog.Show, false);
	}
}
