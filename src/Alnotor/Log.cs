/*
 * Writes each entry to logcat at once. Once Open has set a file, it also appends the entry there
 * as one line with the time, level and thread id. Before that, and again after Shutdown, lines
 * wait in a buffer of at most 1000 that Open flushes. The pending list is also the lock for both
 * the buffer and the file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Alnotor
{
	/// <summary>
	/// The app's log: every entry goes to logcat; to the log file once MainApp.InitLogger opened it (entries before that are kept and written then).
	/// </summary>
	public static class Log
	{
		const string Tag = "MobileSMARTS";
		static readonly List<string> pending = new List<string>();
		static string file;

		internal static void Open(string fileName)
		{
			lock (pending)
			{
				// Creating the folder first keeps the first append from failing on a missing
				// directory; buffered lines keep the times they were written.
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
				file = fileName;
				File.AppendAllLines(file, pending);
				pending.Clear();
			}
		}

		public static void Shutdown()
		{
			lock (pending)
				file = null;
		}

		public static void LogCat(string message, string tag, Log.LogType type)
		{
			switch (type)
			{
				case LogType.Error: Android.Util.Log.Error(tag, message); break;
				case LogType.Warning: Android.Util.Log.Warn(tag, message); break;
				case LogType.Info: Android.Util.Log.Info(tag, message); break;
				default: Android.Util.Log.Debug(tag, message); break;
			}
		}

		public static void LogCatDiag(string message, string tag) => LogCat(message, tag, LogType.Debug);
		public static void Write(string message) => Write(message, null, LogType.Info);
		public static void Write(Exception exception) => Write(null, exception, LogType.Error);
		public static void Write(Exception exception, Log.LogType type) => Write(null, exception, type);
		public static void Write(string message, Log.LogType type) => Write(message, null, type);
		public static void Write(string message, Exception exception) => Write(message, exception, LogType.Error);

		public static void Write(string message, Exception exception, Log.LogType type)
		{
			// The message and exception text are joined by a newline, dropping whichever is null;
			// with both null the text is empty.
			var text = string.Join(System.Environment.NewLine, new[] { message, exception?.ToString() }.Where(s => s != null));
			LogCat(text, Tag, type);
			var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{type}] [{System.Threading.Thread.CurrentThread.ManagedThreadId}] {text}";
			lock (pending)
			{
				if (file == null)
				{
					// Lines beyond 1000 are dropped, not buffered.
					if (pending.Count < 1000)
						pending.Add(line);
					return;
				}
				try
				{
					File.AppendAllLines(file, new[] { line });
				}
				catch (IOException)
				{
				}
			}
		}

		public enum LogType
		{
			Debug,
			Error,
			Info,
			Warning,
		}
	}
}
