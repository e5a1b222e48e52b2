using System;
using System.Collections.Generic;

namespace Alnotor.Barcoding.Hardware
{
	public class BarcodeScanner
	{
		public bool IsTurnedOn { get; }
	}
}
