using System;
using System.Collections.Generic;

namespace Alnotor.Licensing
{
	public class SupportUntilLicensingException : Exception
	{
		public DateTime UntilDate { get; }
	}
}
