using System.Threading;
using Android.OS;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// A second looper thread: Run starts it and runs body on it, Post queues work on it, Stop ends it.
	/// </summary>
	public class UIThread
	{
		Handler handler;
		Looper looper;

		public static UIThread Run(System.Action<UIThread> body)
		{
			var thread = new UIThread();
			using (var ready = new ManualResetEventSlim())
			{
				new Thread(() =>
				{
					Looper.Prepare();
					thread.looper = Looper.MyLooper();
					thread.handler = new Handler(thread.looper);
					ready.Set();
					body(thread);
					Looper.Loop();
				}) { IsBackground = true, Name = "UIThread" }.Start();
				ready.Wait();
			}
			return thread;
		}

		public void Post(System.Action action) => handler.Post(action);

		public void Stop() => looper.Quit();
	}
}
