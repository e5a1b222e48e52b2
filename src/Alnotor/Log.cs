using System;
using System.Collections.Generic;

namespace Alnotor
{
	public static class Log
	{
		public static void LogCat(string message, string tag, Log.LogType type) { throw new System.NotImplementedException(); }
		public static void LogCatDiag(string message, string tag) { throw new System.NotImplementedException(); }
		public static void Shutdown() { throw new System.NotImplementedException(); }
		public static void Write(string message) { throw new System.NotImplementedException(); }
		public static void Write(Exception exception) { throw new System.NotImplementedException(); }
		public static void Write(Exception exception, Log.LogType type) { throw new System.NotImplementedException(); }
		public static void Write(string message, Log.LogType type) { throw new System.NotImplementedException(); }
		public static void Write(string message, Exception exception) { throw new System.NotImplementedException(); }
		public static void Write(string message, Exception exception, Log.LogType type) { throw new System.NotImplementedException(); }
		public enum LogType
		{
			Debug,
			Error,
			Info,
			Warning,
		}
	}
}
