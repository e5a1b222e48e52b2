using System;
using System.Net;

namespace Alnotor.Infrastructure
{
	/// <summary>A web error with what the app was doing (from ExceptionMessageHandler) appended to its message.</summary>
	public class ExtendedWebException : Exception
	{
		public ExtendedWebException(WebException inner) : base(Describe(inner), inner)
		{
		}

		public static event Func<WebException, string> ExceptionMessageHandler;

		private static string Describe(WebException inner)
		{
			string context = ExceptionMessageHandler?.Invoke(inner);
			return string.IsNullOrEmpty(context) ? inner.Message : inner.Message + " (" + context + ")";
		}
	}
}
