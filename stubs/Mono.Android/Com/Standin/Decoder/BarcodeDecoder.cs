// Stand-in for the device's barcode decoding library: a stand-in camera frame holds the barcode's text.
namespace Com.Standin.Decoder
{
	public static class BarcodeDecoder
	{
		public static string Decode(byte[] frame) => frame.Length == 0 ? null : System.Text.Encoding.UTF8.GetString(frame);
	}
}
