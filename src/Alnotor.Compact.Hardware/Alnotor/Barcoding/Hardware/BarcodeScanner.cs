/*
 * Tracks whether the scanner is on; only this assembly changes it.
 */
namespace Alnotor.Barcoding.Hardware
{
	public class BarcodeScanner
	{
		public bool IsTurnedOn { get; internal set; }
	}
}
