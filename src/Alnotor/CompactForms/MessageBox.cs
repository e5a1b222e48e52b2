/*
 * Shows modal, non-cancelable alert dialogs and reports which button was tapped. Every public
 * overload ends in the private Show, which builds the dialog inside FormStack.InvokeIfNeeded. The
 * result goes to a callback, or ShowAndWaitResult blocks until it comes.
 */
using System;
using System.Threading;
using Android.App;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// Modal messages over the current activity; buttons Yes/No/"Do not ask again" (Neutral) or OK.
	/// </summary>
	public static class MessageBox
	{
		public static void Show(string text) => Show(text, "");

		public static void Show(string text, string caption) => ShowOK(text, caption);

		public static void ShowOK(string text, string caption) => Show(Common.ActiveContext, text, caption, MessageBoxButtons.OK, null, null);

		public static void Show(string text, string caption, MessageBoxButtons buttons, string[] buttonTexts, System.Action<DialogResult> callback) => Show(Common.ActiveContext, text, caption, buttons, buttonTexts, callback);

		/// <summary>
		/// Reduces the result to a flag: Yes and Ok give true, while No and Neutral give false.
		/// </summary>
		public static void Show(Android.Content.Context owner, string text, string caption, MessageBoxButtons buttons, System.Action<bool> callback) =>
			Show(owner, text, caption, buttons, null, r => callback?.Invoke(r == DialogResult.Yes || r == DialogResult.Ok));

		/// <summary>Shows the message and blocks the calling (background) thread until a button is tapped.</summary>
		public static DialogResult ShowAndWaitResult(Android.Content.Context owner, string text, string caption, MessageBoxButtons buttons)
		{
			var result = DialogResult.Ok;
			using (var answered = new ManualResetEventSlim())
			{
				Show(owner, text, caption, buttons, null, r =>
				{
					result = r;
					answered.Set();
				});
				// Returns only after a button's callback has set result and the event; there is no
				// timeout.
				answered.Wait();
			}
			return result;
		}

		static void Show(Android.Content.Context owner, string text, string caption, MessageBoxButtons buttons, string[] buttonTexts, Action<DialogResult> callback)
		{
			// Caller texts go by position: 0 is positive, 1 is negative and 2 is neutral. A null
			// or short array falls back to the translated default, so {"Save"} with YesNo gives
			// Save and No.
			string ButtonText(int index, string text) => buttonTexts != null && index < buttonTexts.Length ? buttonTexts[index] : LR.Get(text);
			FormStack.InvokeIfNeeded(() =>
			{
				var builder = new AlertDialog.Builder(owner).SetTitle(caption).SetCancelable(false);
				// Text containing links is shown as TextBlock views so that the links can be
				// tapped; any other text becomes a plain message.
				if (TextBlock.HasLinks(text))
					builder.SetView(TextBlock.Create(owner, text));
				else
					builder.SetMessage(text);
				if (buttons == MessageBoxButtons.OK)
					builder.SetPositiveButton(ButtonText(0, "OK"), (s, e) => callback?.Invoke(DialogResult.Ok));
				else
				{
					builder.SetPositiveButton(ButtonText(0, "Yes"), (s, e) => callback?.Invoke(DialogResult.Yes));
					builder.SetNegativeButton(ButtonText(1, "No"), (s, e) => callback?.Invoke(DialogResult.No));
					if (buttons == MessageBoxButtons.YesNoNeverAsk)
						builder.SetNeutralButton(ButtonText(2, "Do not ask again"), (s, e) => callback?.Invoke(DialogResult.Neutral));
				}
				builder.Show();
			}, true);
		}
	}
}
