/*
 * Holds one read barcode's text; ToString returns that text.
 */
namespace Alnotor.Barcoding
{
	public class BarcodeData
	{
		public BarcodeData(string text)
		{
			Text = text;
		}

		public string Text { get; }

		public override string ToString() => Text;
	}
}
