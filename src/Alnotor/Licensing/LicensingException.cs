/*
 * Base exception for licensing failures, with a message and an optional cause.
 */
using System;

namespace Alnotor.Licensing
{
	public class LicensingException : Exception
	{
		public LicensingException(string message, Exception inner = null) : base(message, inner)
		{
		}
	}
}
