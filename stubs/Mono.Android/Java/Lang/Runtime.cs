// Android stand-in. Exec knows one command: "logcat [-c] [-f FILE]" over the stand-in logcat buffer.
using System;
using System.IO;
using Android.App;

namespace Java.Lang
{
	public class Runtime : Java.Lang.Object
	{
		static readonly Runtime runtime = new Runtime();
		public static Java.Lang.Runtime GetRuntime() => runtime;
		public virtual Java.Lang.Process Exec(string command)
		{
			var args = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Any command but logcat throws here, where Android starts the program.
			if (args[0] != "logcat")
				throw new IOException("Cannot run program \"" + args[0] + "\"");
			lock (Host.Logcat)
			{
				int f = Array.IndexOf(args, "-f");
				if (f > 0)
					File.WriteAllLines(args[f + 1], Host.Logcat);
				if (Array.IndexOf(args, "-c") > 0)
					Host.Logcat.Clear();
			}
			return new Finished();
		}
		sealed class Finished : Process
		{
			public override int WaitFor() => 0;
		}
	}
}
