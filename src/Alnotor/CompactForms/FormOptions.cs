using Android.Views;

namespace Alnotor.CompactForms
{
	public static class FormOptions
	{
		/// <summary>The key that confirms in forms (a device may remap it).</summary>
		public static Keycode EnterKey { get; set; } = Keycode.Enter;
		/// <summary>The key that cancels in forms (a device may remap it).</summary>
		public static Keycode EscapeKey { get; set; } = Keycode.Escape;
		public static bool Kiosk { get; set; }
		public static bool KioskModeLockNeeded { get; set; }
	}
}
