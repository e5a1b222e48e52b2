using Android.Content;

namespace Alnotor.Barcoding.Hardware
{
	/// <summary>Passes each broadcast barcode (the extra "barcode_string") on to its device.</summary>
	public class BarcodeReceiver : BroadcastReceiver
	{
		public const string ExtraBarcode = "barcode_string";
		readonly MobileComputer _owner;

		public BarcodeReceiver(MobileComputer owner)
		{
			_owner = owner;
		}

		public override void OnReceive(Context context, Intent intent) => _owner.SendBarcode(intent.GetStringExtra(ExtraBarcode));
	}
}
