// Android stand-in.
using System;

namespace Android.OS
{
	public class Handler : Java.Lang.Object
	{
		readonly Looper looper;
		/// <summary>
		/// Android throws on a thread without a looper; this falls back to the main one.
		/// </summary>
		public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }
		public Handler(Looper looper) { this.looper = looper; }
		public bool Post(Action action) => PostDelayed(action, 0);
		public bool PostDelayed(Action action, long delayMillis)
		{
			looper.Post(action, delayMillis);
			return true;
		}
	}
}
