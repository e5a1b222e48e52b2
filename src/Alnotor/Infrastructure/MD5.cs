using System;
using System.Text;

namespace Alnotor.Infrastructure
{
	public static class MD5
	{
		const string EmptyStringHash = "d41d8cd98f00b204e9800998ecf8427e";

		/// <summary>Lower-case hex of the MD5 of the text's UTF-8 bytes.</summary>
		public static string Hash(string text) => Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text)));

		public static bool IsMD5FromEmptyString(string value) => string.Equals(value, EmptyStringHash, StringComparison.OrdinalIgnoreCase);
	}
}
