// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Views
{
	public class KeyEvent : InputEvent
	{
		public KeyEventActions Action { get; }
		public long EventTime { get; }
		public Keycode KeyCode { get; }
		public int RepeatCount { get; }
	}
}
