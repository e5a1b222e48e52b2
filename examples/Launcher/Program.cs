/*
 * Parses paired command-line options, boots Host with them, then starts the launch intent as an
 * activity or, for the boot-completed action, sends it as a broadcast. It then reads commands from
 * standard input one line at a time and maps each to a Host call. After each known command it lets
 * Host settle and prints the full screen dump. A failed expect exits with code 3; quit or end of
 * input exits with 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;

namespace Launcher
{
	/// <summary>
	/// Boots the stand-in device, starts the app's launcher activity, then plays commands from standard input and prints the screen after each.
	/// </summary>
	static class Program
	{
		static int Main(string[] args)
		{
			// A repeated "package" is joined with commas ("--package a --package b" gives "a,b");
			// for any other name the last value wins.
			var options = new Dictionary<string, string>();
			var extras = new List<string>();
			// Arguments are read in name/value pairs, so a trailing unpaired argument is ignored.
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				// Leading dashes are stripped, so "--uri" and "uri" name the same option.
				var name = args[i].TrimStart('-');
				if (name == "extra")
					extras.Add(args[i + 1]);
				else
					options[name] = options.TryGetValue(name, out var before) && name == "package" ? before + "," + args[i + 1] : args[i + 1];
			}
			Host.Boot(options.GetValueOrDefault("data", "device"), options);
			System.Reflection.Assembly.Load("MobileSMARTS");
			// With no "action" option the intent uses ACTION_MAIN.
			var intent = new Intent(options.GetValueOrDefault("action", Intent.ActionMain));
			if (options.TryGetValue("uri", out var uri))
				intent.Data = Android.Net.Uri.Parse(uri);
			PutExtras(intent, extras);
			if (intent.Action == "android.intent.action.BOOT_COMPLETED")
				Host.SendBroadcast(intent);
			else
				Host.Start(intent);
			Host.Settle();
			Console.WriteLine(Host.Dump(true));
			// A null from ReadLine (end of input) ends the loop.
			for (string line; (line = Console.ReadLine()?.Trim()) != null;)
			{
				// Splits only at the first space: "tap OK Cancel" gives the command "tap" and the
				// argument "OK Cancel".
				var words = line.Split(' ', 2);
				var arg = words.Length > 1 ? words[1] : "";
				// Blank and "#" lines are skipped before the echo, so they print nothing.
				if (line.Length == 0 || line.StartsWith('#'))
					continue;
				Console.WriteLine("> " + line);
				switch (words[0])
				{
					case "tap": Report(Host.Tap(arg), arg); break;
					case "type": Report(Host.Type(arg), "text box"); break;
					// A single digit becomes "Num" plus the digit ("key 5" gives Num5); other
					// names match the Keycode name case-insensitively.
					case "key": Host.Key(Enum.Parse<Keycode>(arg.Length == 1 && char.IsDigit(arg[0]) ? "Num" + arg : arg, true)); break;
					case "back": Host.Key(Keycode.Back); break;
					case "scan": Host.Scan(arg); break;
					case "rotate": Host.Rotate(); break;
					case "pause": Host.Pause(); break;
					case "resume": Host.Resume(); break;
					case "kill": Host.Kill(); break;
					case "broadcast": Host.SendBroadcast(Broadcast(arg.Split(' ', StringSplitOptions.RemoveEmptyEntries))); break;
					case "expect": if (!Expect(arg)) System.Environment.Exit(3); break;
					// Posts to the main looper a callback that throws a Throwable whose message is
					// the argument.
					case "throw": new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => throw new Java.Lang.Throwable(arg)); break;
					case "wait": Thread.Sleep(int.Parse(arg)); break;
					case "screen": break;
					case "quit": Console.Out.Flush(); System.Environment.Exit(0); break;
					// The continue skips Settle and the dump.
					default: Console.WriteLine("[unknown command] " + words[0]); continue;
				}
				Host.Settle();
				Console.WriteLine(Host.Dump(true));
			}
			System.Environment.Exit(0);
			return 0;
		}

		static void Report(bool done, string what)
		{
			if (!done)
				Console.WriteLine("[not found] " + what);
		}

		/// <summary>
		/// The first word is the broadcast action; the remaining words are k=v extras.
		/// </summary>
		static Intent Broadcast(string[] words) => PutExtras(new Intent(words[0]), words.Skip(1));

		/// <summary>k=v pairs as extras; true and false are booleans.</summary>
		static Intent PutExtras(Intent intent, IEnumerable<string> pairs)
		{
			// Each pair splits at its first "=": "n=5" stays the string "5", while "on=TRUE"
			// becomes a boolean, since bool.TryParse ignores case.
			foreach (var extra in pairs.Select(e => e.Split('=', 2)))
				if (bool.TryParse(extra[1], out var flag))
					intent.PutExtra(extra[0], flag);
				else
					intent.PutExtra(extra[0], extra[1]);
			return intent;
		}

		/// <summary>expect TEXT [ms]: waits (10 s by default) until TEXT is on the screen.</summary>
		static bool Expect(string arg)
		{
			var last = arg.LastIndexOf(' ');
			int ms = 10000;
			// A trailing number is the timeout: "expect Saved 2000" waits 2000 ms for "Saved",
			// while "expect 2000" has no space and searches for "2000".
			if (last > 0 && int.TryParse(arg.Substring(last + 1), out var given))
			{
				ms = given;
				arg = arg.Substring(0, last);
			}
			// Polls the short dump every 50 ms against a TickCount64 deadline.
			for (var end = System.Environment.TickCount64 + ms; !Host.Dump(false).Contains(arg); Thread.Sleep(50))
				if (System.Environment.TickCount64 > end)
				{
					// On failure, prints the full dump followed by the marker.
					Console.WriteLine(Host.Dump(true) + "[expect failed] " + arg);
					return false;
				}
			return true;
		}
	}
}
