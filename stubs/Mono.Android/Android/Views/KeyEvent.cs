// Android stand-in.
namespace Android.Views
{
	public class KeyEvent : InputEvent
	{
		public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; EventTime = System.Environment.TickCount64; }
		public KeyEventActions Action { get; }
		public long EventTime { get; }
		public Keycode KeyCode { get; }
		/// <summary>
		/// Always 0 in this stub.
		/// </summary>
		public int RepeatCount { get; }
		public KeyEventFlags Flags { get; set; }
		public bool IsCanceled => (Flags & KeyEventFlags.Canceled) != 0;
	}
}
