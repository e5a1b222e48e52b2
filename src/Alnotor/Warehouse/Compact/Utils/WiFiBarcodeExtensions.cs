/*
 * Recognizes Wi-Fi network barcodes and splits their text into fields. A backslash takes the next
 * character literally, ';' ends a field, and each field splits at its first colon into letter and
 * value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnotor.Barcoding;

namespace Alnotor.Warehouse.Compact.Utils
{
	/// <summary>Wi-Fi network barcodes: <c>WIFI:S:name;T:WPA;P:password;H:false;;</c>, '\' escapes a special character.</summary>
	public static class WiFiBarcodeExtensions
	{
		public static bool IsBarcodeWiFiConnection(this BarcodeData data) => data?.Text != null && data.Text.StartsWith("WIFI:", StringComparison.OrdinalIgnoreCase);

		/// <summary>The fields by their letter (S, T, P, H).</summary>
		public static Dictionary<string, string> GetWiFiFields(this BarcodeData data)
		{
			var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			// Skips the five characters of "WIFI:".
			var text = data.Text.Substring(5);
			var field = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				// A trailing backslash has no next character, so it is kept as an ordinary
				// character.
				if (text[i] == '\\' && i + 1 < text.Length)
					field.Append(text[++i]);
				else if (text[i] != ';')
					field.Append(text[i]);
				else if (field.Length > 0)
				{
					var value = field.ToString();
					int colon = value.IndexOf(':');
					// "S:my\;net;T:WPA;;" gives S="my;net" and T="WPA". A field with no colon, or
					// one that starts with a colon, is dropped, and a repeated letter keeps its
					// last value.
					if (colon > 0)
						fields[value.Substring(0, colon)] = value.Substring(colon + 1);
					// A field not followed by ';' is never stored.
					field.Clear();
				}
			}
			return fields;
		}
	}
}
