using System;
using Android.Views;
using Android.Widget;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// A form: a view shown by FormStack inside the owner activity's form area.
	/// </summary>
	public class Form
	{
		public LinearLayout View { get; private set; }

		/// <summary>Title shown in the action bar while the form is on top.</summary>
		public string Text { get; set; }

		/// <summary>Builds the form's controls; FormStack calls it on the UI thread before showing the form.</summary>
		protected virtual void OnLoad() { }

		/// <summary>A key pressed while the form is on top; Back and Escape close the form unless handled.</summary>
		protected internal virtual bool OnKey(Keycode key) => false;

		/// <summary>A barcode scanned while the form is on top.</summary>
		protected internal virtual void OnScan(string barcode) { }

		/// <summary>The size the stored "normal" preference sets (BaseForm.ResetFonts puts it in BiggerFont).</summary>
		static float FontSize => FormStyle.CurrentStyle.BiggerFont.Size;

		internal void Load(Android.Content.Context context)
		{
			View = new LinearLayout(context) { ContentDescription = GetType().Name };
			OnLoad();
		}

		protected Label AddLabel(string text)
		{
			var label = new Label(View.Context) { Text = text, TextSize = FontSize };
			View.AddView(label);
			return label;
		}

		protected Button AddButton(string text, System.Action onClick)
		{
			var button = new Button(View.Context) { Text = text, TextSize = FontSize };
			button.Click += (s, e) => onClick();
			View.AddView(button);
			return button;
		}

		protected EditText AddTextBox(string hint, bool password = false)
		{
			var box = new EditText(View.Context) { Hint = hint, Password = password, TextSize = FontSize };
			View.AddView(box);
			return box;
		}

		public void Close() => FormStack.Close(this);
	}
}
