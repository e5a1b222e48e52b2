using Android.Views;

namespace Alnotor.CompactForms
{
	public abstract partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		/// <summary>A cancelled event: the normal dispatch drops it, but a device's keypad may send its keys so.</summary>
		protected bool NeedIgnoreCancelledKey(KeyEvent e) => e.IsCanceled;

		/// <summary>The device's own Enter and Escape keys become Enter and Escape.</summary>
		protected KeyEvent RemapKey(KeyEvent e)
		{
			var code = e.KeyCode == 0 ? 0 : e.KeyCode == FormOptions.EnterKey ? Keycode.Enter : e.KeyCode == FormOptions.EscapeKey ? Keycode.Escape : e.KeyCode;
			return code == e.KeyCode ? e : new KeyEvent(e.Action, code);
		}

		/// <summary>Keys go to the top form; Back and Escape close it unless its OnKey handled them. Cancelled ones are dropped.</summary>
		protected bool keyEventInternal(KeyEvent e)
		{
			var form = FormStack.Top;
			if (e.IsCanceled)
				return false;
			if (form == null)
				return base.DispatchKeyEvent(e);
			if (e.Action == KeyEventActions.Down && !form.OnKey(e.KeyCode) && (e.KeyCode == Keycode.Back || e.KeyCode == Keycode.Escape))
				form.Close();
			return true;
		}
	}
}
