/*
 * Exposes the Scan event through which a source reports read barcodes.
 */
using System;

namespace Alnotor.Barcoding
{
	public interface IBarcodeSender
	{
		event EventHandler<ScanEventArgs> Scan;
	}
}
