namespace Alnotor.CompactForms
{
	public static class FormOptions
	{
		/// <summary>The key that confirms in forms (a device may remap it).</summary>
		public static Android.Views.Keycode EnterKey { get; set; }
		/// <summary>The key that cancels in forms (a device may remap it).</summary>
		public static Android.Views.Keycode EscapeKey { get; set; }
		public static bool Kiosk { get; set; }
		public static bool KioskModeLockNeeded { get; set; }
	}
}
