/*
 * Carries a read barcode and a Handled flag that handlers may set.
 */
using System;

namespace Alnotor.Barcoding
{
	public class ScanEventArgs : EventArgs
	{
		public BarcodeData BarcodeData { get; set; }
		public bool Handled { get; set; }
	}
}
