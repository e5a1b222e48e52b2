/*
 * Runs the getprop command for a property name and returns its output, trimmed.
 */
using System.IO;

namespace Alnotor.Compact.Common
{
	public static class SysProp
	{
		public static string GetProp(string name)
		{
			var process = Java.Lang.Runtime.GetRuntime().Exec("getprop " + name);
			using (var reader = new StreamReader(process.InputStream))
				return reader.ReadToEnd().Trim();
		}
	}
}
