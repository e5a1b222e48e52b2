using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public static class FormOptions
	{
		public static Android.Views.Keycode EnterKey { get; set; }
		public static Android.Views.Keycode EscapeKey { get; set; }
		public static bool Kiosk { get; set; }
		public static bool KioskModeLockNeeded { get; set; }
	}
}
