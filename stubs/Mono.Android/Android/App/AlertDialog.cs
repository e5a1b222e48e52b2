// Android stand-in. A dialog shows on the screen dump after the activity: title, message, its view, then its buttons.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public class AlertDialog : Java.Lang.Object
	{
		internal readonly LinearLayout Content;
		readonly TextView title, message;
		readonly LinearLayout buttons;
		public AlertDialog(Context context)
		{
			Content = new LinearLayout(context);
			Content.AddView(title = new TextView(context));
			Content.AddView(message = new TextView(context));
			Content.AddView(buttons = new LinearLayout(context));
		}
		public bool Cancelable { get; set; } = true;
		public bool IsShowing { get; private set; }
		public void SetTitle(string text) => title.Text = text;
		public void SetMessage(string text) => message.Text = text;
		public void SetView(View view) => Content.AddView(view, 2, null);
		public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = new Button(Content.Context) { Text = text };
			button.Click += (s, e) =>
			{
				Dismiss();
				handler?.Invoke(this, new DialogClickEventArgs(which));
			};
			buttons.AddView(button, which == -1 ? -1 : 0, null);
		}
		public void Show()
		{
			lock (Host.Dialogs)
				if (!IsShowing)
					Host.Dialogs.Add(this);
			IsShowing = true;
		}
		public void Dismiss()
		{
			lock (Host.Dialogs)
				Host.Dialogs.Remove(this);
			IsShowing = false;
		}
		/// <summary>
		/// Does nothing when Cancelable is false, unlike Android, where cancel() dismisses the
		/// dialog regardless and Cancelable governs only the back key and outside touches.
		/// </summary>
		public void Cancel()
		{
			if (Cancelable)
				Dismiss();
		}

		public class Builder
		{
			readonly AlertDialog dialog;
			public Builder(Context context) { dialog = new AlertDialog(context); }
			public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
			public Builder SetMessage(string message) { dialog.SetMessage(message); return this; }
			public Builder SetView(View view) { dialog.SetView(view); return this; }
			public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-1, text, handler); return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-2, text, handler); return this; }
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(-3, text, handler); return this; }
			/// <summary>
			/// Returns the same dialog on every call, unlike Android, which builds a new dialog
			/// each time.
			/// </summary>
			public AlertDialog Create() => dialog;
			public AlertDialog Show()
			{
				dialog.Show();
				return dialog;
			}
		}
	}
}
