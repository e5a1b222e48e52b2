using System;
using System.Collections.Generic;

namespace Alnotor.Barcoding
{
	public class ScanEventArgs : EventArgs
	{
		public BarcodeData BarcodeData { get; set; }
		public bool Handled { get; set; }
	}
}
