using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// The stack of forms shown one over another inside the owner activity's form area; the top one is visible.
	/// </summary>
	public static class FormStack
	{
		static readonly List<Form> stack = new List<Form>();
		public static MainActivity OwnerForm { get; set; }
		public static FormSession Session { get; } = new FormSession();

		public static int StackCount
		{
			get { lock (stack) return stack.Count; }
		}

		public static Form Top
		{
			get { lock (stack) return stack.LastOrDefault(); }
		}

		/// <summary>A form was shown; sender is the form.</summary>
		public static event EventHandler Opened;

		/// <summary>A form was closed and removed from the stack; sender is the form.</summary>
		public static event EventHandler Closed;

		public static void Show(Type formType) => Show((Form)Activator.CreateInstance(formType));

		public static void Show(Form form) => InvokeIfNeeded(() =>
		{
			form.Load(OwnerForm);
			var previous = Top;
			if (previous != null)
				previous.View.Visibility = ViewStates.Gone;
			lock (stack)
				stack.Add(form);
			OwnerForm?.FormArea?.AddView(form.View, new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			Log.Write("Form opened: " + form.GetType().Name, Log.LogType.Debug);
			Opened?.Invoke(form, EventArgs.Empty);
		}, false);

		internal static void Close(Form form) => InvokeIfNeeded(() =>
		{
			lock (stack)
				if (!stack.Remove(form))
					return;
			(form.View.Parent as ViewGroup)?.RemoveView(form.View);
			var top = Top;
			if (top != null)
				top.View.Visibility = ViewStates.Visible;
			Log.Write("Form closed: " + form.GetType().Name, Log.LogType.Debug);
			Closed?.Invoke(form, EventArgs.Empty);
		}, false);

		/// <summary>Removes every form without raising Closed (a fresh start).</summary>
		public static void ClearFormStack() => InvokeIfNeeded(() =>
		{
			lock (stack)
			{
				foreach (var form in stack)
					(form.View.Parent as ViewGroup)?.RemoveView(form.View);
				stack.Clear();
			}
		}, true);

		/// <summary>Runs the action on the UI thread: at once if already there, else posted (and awaited if wait).</summary>
		public static void InvokeIfNeeded(ThreadStart action, bool wait)
		{
			if (Looper.MainLooper.Thread == Java.Lang.Thread.CurrentThread())
			{
				action();
				return;
			}
			if (!wait)
			{
				new Handler(Looper.MainLooper).Post(() => action());
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				new Handler(Looper.MainLooper).Post(() =>
				{
					try { action(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				throw error;
		}

		/// <summary>Redraws the forms count times, delayMilliseconds apart (after a rotation the sizes settle late).</summary>
		public static void DeferredInvalidateAllViews(int count, int delayMilliseconds)
		{
			var handler = new Handler(Looper.MainLooper);
			for (int i = 1; i <= count; i++)
				handler.PostDelayed(() =>
				{
					lock (stack)
						foreach (var form in stack)
							form.View.Invalidate();
				}, i * delayMilliseconds);
		}

		/// <summary>The screen changed (start, rotation); the forms keep no metrics of their own: their views follow the layout.</summary>
		public static void UpdateDisplayMetricsParams()
		{
		}
	}
}
