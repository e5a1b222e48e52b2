// Android stand-in. A message queue on a thread; the main one runs the app's UI.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
	public sealed class Looper : Java.Lang.Object
	{
		[ThreadStatic] static Looper current;
		readonly List<(long At, Action Run)> queue = new List<(long, Action)>();
		int running;
		bool quit;
		public static Looper MainLooper => Main.Looper;
		public Java.Lang.Thread Thread { get; private set; }

		static class Main
		{
			internal static readonly Looper Looper = Start();
		}

		/// <summary>
		/// Here the main looper runs on a background thread started on first use, not on the
		/// process's first thread.
		/// </summary>
		static Looper Start()
		{
			Looper looper = null;
			using (var ready = new ManualResetEventSlim())
			{
				new System.Threading.Thread(() => { Prepare(); looper = current; ready.Set(); Loop(); }) { IsBackground = true, Name = "main" }.Start();
				ready.Wait();
			}
			return looper;
		}

		public static void Prepare()
		{
			// Android throws on a second Prepare on one thread; this replaces that thread's
			// looper.
			current = new Looper { Thread = Java.Lang.Thread.CurrentThread() };
			SynchronizationContext.SetSynchronizationContext(new LooperContext(current));
		}

		public static Looper MyLooper() => current;
		public static void Loop() => current.Run();
		public void Quit() { lock (queue) { quit = true; Monitor.PulseAll(queue); } }
		internal bool IsCurrent => current == this;
		static long Now => System.Environment.TickCount64;

		internal void Post(Action action, long delay)
		{
			lock (queue)
			{
				queue.Add((Now + Math.Max(0, delay), action));
				Monitor.PulseAll(queue);
			}
		}

		internal void Send(Action action)
		{
			if (IsCurrent)
			{
				action();
				return;
			}
			using (var done = new ManualResetEventSlim())
			{
				Post(() => { try { action(); } finally { done.Set(); } }, 0);
				done.Wait(10000);
			}
		}

		void Run()
		{
			while (!quit)
			{
				Action action = null;
				lock (queue)
				{
					// the earliest due message; among equals the first posted, as the queue keeps posting order
					int next = -1;
					for (int i = 0; i < queue.Count; i++)
						if (next < 0 || queue[i].At < queue[next].At)
							next = i;
					long wait = next < 0 ? 50 : queue[next].At - Now;
					if (wait > 0)
						Monitor.Wait(queue, (int)Math.Min(wait, 50));
					else
					{
						action = queue[next].Run;
						queue.RemoveAt(next);
						running++;
					}
				}
				if (action == null)
					continue;
				// A throwing message is passed to Host.Crash rather than ending Loop as on
				// Android.
				try { action(); }
				catch (Exception e) { Android.App.Host.Crash(e); }
				finally { lock (queue) running--; }
			}
		}

		internal bool Idle
		{
			get
			{
				lock (queue)
					return running == 0 && !queue.Exists(m => m.At <= Now);
			}
		}

		sealed class LooperContext : SynchronizationContext
		{
			readonly Looper looper;
			public LooperContext(Looper looper) { this.looper = looper; }
			public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state), 0);
			public override void Send(SendOrPostCallback d, object state) => looper.Send(() => d(state));
			public override SynchronizationContext CreateCopy() => this;
		}
	}
}
