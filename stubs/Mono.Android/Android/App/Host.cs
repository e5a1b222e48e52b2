// Android stand-in: the device the launcher drives (device folder, activities, dialogs, toasts, input).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public static class Host
	{
		static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
		static readonly string[] dangerous = { "CAMERA", "READ_PHONE_STATE", "WRITE_EXTERNAL_STORAGE", "READ_EXTERNAL_STORAGE", "ACCESS_FINE_LOCATION", "ACCESS_COARSE_LOCATION" };
		static IDictionary<string, string> options = new Dictionary<string, string>();
		static HashSet<string> granted = new HashSet<string>();
		static XElement manifest;
		static bool exiting;
		internal static readonly List<Activity> Activities = new List<Activity>();
		internal static readonly List<AlertDialog> Dialogs = new List<AlertDialog>();
		internal static readonly List<string> Toasts = new List<string>(), Logcat = new List<string>();
		internal static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> Receivers = new List<(BroadcastReceiver, IntentFilter)>();
		internal static readonly Application App = new Application();
		public static readonly Dictionary<string, Java.Lang.Object> Services = new Dictionary<string, Java.Lang.Object> { [Context.AlarmService] = new AlarmManager(), [Context.WifiService] = new Android.Net.Wifi.WifiManager(), [Context.LocationService] = new Android.Locations.LocationManager() };
		public static Action<string> CameraFrame;
		public static string Data { get; private set; } = Path.GetFullPath("device");
		public static string Storage => Path.Combine(Data, "storage");
		public static int Width { get; private set; } = 720;
		public static int Height { get; private set; } = 1280;
		internal static string Package => (string)manifest.Attribute("package");
		internal static string VersionName => (string)manifest.Attribute(A + "versionName");
		static string Label => (string)manifest.Element("application").Attribute(A + "label");
		internal static IEnumerable<string> Declared => manifest.Elements("uses-permission").Select(e => (string)e.Attribute(A + "name"));
		internal static string[] Packages => Option("package", "").Split(',', StringSplitOptions.RemoveEmptyEntries);
		internal static Activity Top { get { lock (Activities) return Activities.LastOrDefault(); } }
		static string StateFile => Path.Combine(Data, "state.xml");
		public static string Option(string name, string def) => options.TryGetValue(name, out var v) ? v : def;

		public static void Boot(string data, IDictionary<string, string> deviceOptions)
		{
			Data = Path.GetFullPath(data);
			options = deviceOptions;
			Directory.CreateDirectory(Storage);
			manifest = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
			var size = Option("screen", "720x1280").Split('x');
			Width = int.Parse(size[0]);
			Height = int.Parse(size[1]);
			var grants = Path.Combine(Data, "granted.txt");
			if (File.Exists(grants))
				granted.UnionWith(File.ReadAllLines(grants));
			foreach (var p in Declared)
				if (Option("grant", "") == "all" || Build.VERSION.SdkInt < BuildVersionCodes.M || !dangerous.Contains(ShortName(p)))
					Grant(p);
			AppDomain.CurrentDomain.UnhandledException += (s, e) => Crash(e.ExceptionObject as Exception);
		}

		public static void Start(Intent intent)
		{
			intent.ActivityType = AppTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			Bundle saved = null;
			if (File.Exists(StateFile))
			{
				saved = Bundle.Load(StateFile);
				File.Delete(StateFile);
			}
			StartActivity(intent, null, -1, saved);
		}

		internal static IEnumerable<Type> AppTypes() => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetName().Name != "Mono.Android").SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } });

		internal static void StartActivity(Intent intent, Activity caller, int requestCode, Bundle saved = null)
		{
			// An intent with no activity type is only printed, unlike Android, which throws
			// ActivityNotFoundException when nothing resolves the intent.
			if (intent.ActivityType == null)
			{
				Print("[intent] " + intent);
				return;
			}
			Post(() =>
			{
				var activity = (Activity)Activator.CreateInstance(intent.ActivityType);
				activity.Intent = intent;
				activity.Caller = caller;
				activity.RequestCode = requestCode;
				Top?.Pause();
				lock (Activities)
					Activities.Add(activity);
				activity.Create(saved);
			});
		}

		internal static void Finish(Activity activity) => Post(() =>
		{
			bool top = activity == Top;
			lock (Activities)
				if (!Activities.Remove(activity))
					return;
			activity.Pause();
			activity.Destroy();
			if (activity.Caller != null && activity.RequestCode >= 0)
				activity.Caller.DeliverResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
			if (top)
				Top?.Resume();
		});

		/// <summary>CAMERA for android.permission.CAMERA.</summary>
		static string ShortName(string permission) => permission.Substring(permission.LastIndexOf('.') + 1);

		internal static bool IsGranted(string permission) { lock (granted) return granted.Contains(permission); }

		static void Grant(string permission)
		{
			lock (granted)
			{
				granted.Add(permission);
				File.WriteAllLines(Path.Combine(Data, "granted.txt"), granted);
			}
		}

		internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode, int index = 0)
		{
			while (index < permissions.Length && (IsGranted(permissions[index]) || !Declared.Contains(permissions[index])))
				index++;
			if (index == permissions.Length)
			{
				Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => IsGranted(p) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray()));
				return;
			}
			var p = permissions[index];
			// The prompt is an ordinary dialog that leaves the activity resumed, unlike Android,
			// whose prompt is a separate activity that pauses it.
			new AlertDialog.Builder(activity).SetTitle("Permission request").SetMessage($"Allow {Label} to use {ShortName(p)}?")
				.SetCancelable(false)
				.SetNegativeButton("Deny", (s, e) => RequestPermissions(activity, permissions, requestCode, index + 1))
				.SetPositiveButton("Allow", (s, e) => { Grant(p); RequestPermissions(activity, permissions, requestCode, index + 1); })
				.Show();
		}

		internal static void Register(BroadcastReceiver receiver, IntentFilter filter) { lock (Receivers) Receivers.Add((receiver, filter)); }

		internal static void Unregister(BroadcastReceiver receiver)
		{
			lock (Receivers)
				if (Receivers.RemoveAll(r => r.Receiver == receiver) == 0)
					throw new ArgumentException("Receiver not registered: " + receiver);
		}

		public static void SendBroadcast(Intent intent) => Post(() =>
		{
			List<BroadcastReceiver> targets;
			lock (Receivers)
				targets = Receivers.Where(r => r.Filter.HasAction(intent.Action)).Select(r => r.Receiver).ToList();
			targets.AddRange(AppTypes().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract
				&& t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))).Select(t => (BroadcastReceiver)Activator.CreateInstance(t)));
			foreach (var r in targets)
				r.OnReceive(App, intent);
		});

		internal static void Post(Action action, long delay = 0) => Looper.MainLooper.Post(action, delay);
		internal static void Print(string line) { lock (Toasts) Console.WriteLine(line); }
		internal static void Toast(string text) { lock (Toasts) Toasts.Add(text); }
		internal static void Log(char level, string tag, string message) { lock (Logcat) Logcat.Add($"{DateTime.Now:MM-dd HH:mm:ss.fff} {level}/{tag}: {message}"); }

		internal static void Crash(Exception e)
		{
			var thread = Java.Lang.Thread.CurrentThread();
			var fatal = "FATAL EXCEPTION: " + thread.Name + "\n" + e;
			Log('E', "AndroidRuntime", fatal);
			Console.Error.WriteLine(fatal);
			try
			{
				(thread.UncaughtExceptionHandler ?? Java.Lang.Thread.DefaultUncaughtExceptionHandler)?.UncaughtException(thread, e as Java.Lang.Throwable ?? new Java.Lang.Throwable(e.Message, e));
			}
			catch (Exception inner)
			{
				Console.Error.WriteLine(inner);
			}
			Exit(1);
		}

		public static void Exit(int code)
		{
			lock (App)
			{
				if (exiting)
					System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
				exiting = true;
			}
			Print(Dump(true) + "[exit " + code + "]");
			Console.Out.Flush();
			System.Environment.Exit(code);
		}

		public static void Settle(int ms = 3000)
		{
			var end = System.Environment.TickCount64 + ms;
			for (int quiet = 0; quiet < 3 && System.Environment.TickCount64 < end; System.Threading.Thread.Sleep(40))
				quiet = Looper.MainLooper.Idle ? quiet + 1 : 0;
		}

		public static string Dump(bool clear)
		{
			var text = new StringBuilder();
			var top = Top;
			if (top != null)
			{
				text.Append("# ").AppendLine(top.GetType().Name);
				Write(text, top.Content, 1);
			}
			lock (Dialogs)
				foreach (var d in Dialogs)
				{
					text.AppendLine("== dialog");
					Write(text, d.Content, 1);
				}
			lock (Toasts)
			{
				foreach (var t in Toasts)
					text.Append("[toast] ").AppendLine(t);
				if (clear)
					Toasts.Clear();
			}
			return text.ToString();
		}

		static void Write(StringBuilder text, View view, int depth)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			var line = view is EditText edit ? "{" + edit.Hint + "} " + (edit.Password ? new string('*', edit.Text.Length) : edit.Text)
				: view is TextView tv ? (string.IsNullOrEmpty(tv.Text) ? null : view.Clickable ? "[" + tv.Text + "]" : tv.Text)
				: view is AndroidX.AppCompat.Widget.Toolbar bar ? bar.Title
				: view.Clickable && view.ContentDescription != null ? "[" + view.ContentDescription + "]" : null;
			if (line != null && view is TextView { TextSize: > 0 } sized)
				line = line.TrimEnd() + " (" + sized.TextSize + "sp)";
			if (line != null)
				text.Append(' ', depth * 2).AppendLine(line.Replace("\n", "\n" + new string(' ', depth * 2)));
			foreach (var child in view.Children())
				Write(text, child, depth + 1);
			if (view.OwnMenu != null)
				foreach (var item in view.OwnMenu.Visible())
					text.Append(' ', depth * 2 + 2).Append("* ").AppendLine(item.Title);
		}

		static IEnumerable<View> Roots()
		{
			lock (Dialogs)
				foreach (var d in Enumerable.Reverse(Dialogs.ToList()))
					yield return d.Content;
			if (Top != null)
				yield return Top.Content;
		}

		static IEnumerable<View> Visible(View view) => view == null || view.Visibility != ViewStates.Visible ? Enumerable.Empty<View>() : new[] { view }.Concat(view.Children().SelectMany(Visible));

		public static bool Tap(string text)
		{
			bool done = false;
			Looper.MainLooper.Send(() =>
			{
				foreach (var root in Roots())
				{
					var views = Visible(root).ToList();
					var item = views.Where(v => v.OwnMenu != null).SelectMany(v => v.OwnMenu.Visible()).FirstOrDefault(i => i.IsVisible && i.Title == text);
					if (item != null)
					{
						item.Click();
						done = true;
						return;
					}
					for (var v = views.Where(v => (v as TextView)?.Text == text || v.ContentDescription == text && v.Clickable).OrderBy(v => v.Clickable ? 0 : 1).FirstOrDefault(); v != null && !done; v = v.Parent as View)
						done = v.PerformClick();
					if (done)
						return;
				}
			});
			return done;
		}

		public static bool Type(string text)
		{
			bool done = false;
			Looper.MainLooper.Send(() =>
			{
				var boxes = Visible(Roots().FirstOrDefault()).OfType<EditText>().Where(b => b.Enabled).ToList();
				var box = boxes.FirstOrDefault(b => b.Text.Length == 0) ?? boxes.LastOrDefault();
				if (box != null)
					box.Text = text;
				done = box != null;
			});
			return done;
		}

		public static void Key(Keycode code) => Looper.MainLooper.Send(() =>
		{
			AlertDialog dialog;
			lock (Dialogs)
				dialog = Dialogs.LastOrDefault();
			// With a dialog showing, keys other than Back still go to the activity, unlike
			// Android, where the dialog's window has key focus. The key-up is also sent only when
			// DispatchKeyEvent returns true for the key-down, whereas Android delivers both
			// events.
			if (dialog != null && code == Keycode.Back)
				dialog.Cancel();
			else if (Top != null && Top.DispatchKeyEvent(KeypadEvent(KeyEventActions.Down, code)))
				Top?.DispatchKeyEvent(KeypadEvent(KeyEventActions.Up, code));
		});

		public static void Scan(string text)
		{
			var frame = CameraFrame;
			if (frame != null)
				Post(() => frame(text));
			else
				SendBroadcast(new Intent("com.standin.scanner.ACTION_DECODE").PutExtra("barcode_string", text));
		}

		static KeyEvent KeypadEvent(KeyEventActions action, Keycode code) => new KeyEvent(action, code) { Flags = Option("keypad", "") == "cancelled" ? KeyEventFlags.Canceled : 0 };

		public static void Rotate() => Turn(Top, true);

		/// <summary>Swaps the screen's width and height and tells the activity: on rotate unless its orientation is fixed, else when its fixed orientation does not match the screen.</summary>
		internal static void Turn(Activity activity, bool rotate) => Post(() =>
		{
			var o = activity?.RequestedOrientation;
			bool? land = o is ScreenOrientation.Landscape or ScreenOrientation.SensorLandscape or ScreenOrientation.ReverseLandscape ? true : o == ScreenOrientation.Portrait ? false : null;
			if (land == null ? !rotate : rotate || land == Width > Height)
				return;
			(Width, Height) = (Height, Width);
			var config = App.Resources.Configuration;
			config.Orientation = Width > Height ? Android.Content.Res.Orientation.Landscape : Android.Content.Res.Orientation.Portrait;
			// Only the given activity is told, and it is never recreated, unlike Android, which
			// recreates the activity on rotation unless its declared configuration changes cover
			// the change.
			activity?.OnConfigurationChanged(config);
		});

		public static void Pause() => Looper.MainLooper.Send(() => Top?.Pause());
		public static void Resume() => Looper.MainLooper.Send(() => Top?.Resume());

		public static void Kill()
		{
			Looper.MainLooper.Send(() =>
			{
				Top?.Pause();
				var bundle = new Bundle();
				// Only the bottom activity's state is saved, and Start recreates only the launcher
				// activity from it, unlike Android, which restores the whole back stack after the
				// process is killed.
				Activities.FirstOrDefault()?.Save(bundle);
				bundle.Save(StateFile);
			});
			Print("[killed]");
			Console.Out.Flush();
			System.Environment.Exit(0);
		}
	}
}
