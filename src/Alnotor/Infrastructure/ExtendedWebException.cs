using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure
{
	public class ExtendedWebException : Exception
	{
		public static event System.Func<System.Net.WebException, string> ExceptionMessageHandler;
	}
}
