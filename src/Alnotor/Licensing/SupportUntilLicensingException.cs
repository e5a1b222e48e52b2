using System;

namespace Alnotor.Licensing
{
	/// <summary>The licence is valid but its update subscription ended before the date checked.</summary>
	public class SupportUntilLicensingException : LicensingException
	{
		public SupportUntilLicensingException(DateTime untilDate) : base("The update subscription expired on " + untilDate.ToShortDateString())
		{
			UntilDate = untilDate;
		}

		public DateTime UntilDate { get; }
	}
}
