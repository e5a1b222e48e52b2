using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Alnotor.Barcoding.Hardware
{
	/// <summary>The terminal the stand-in device boots by default: its scanner service broadcasts each decoded barcode,
	/// its keypad sends every key as a cancelled event.</summary>
	public class StandInTerminal : MobileComputer, IHasKeyboardProcessingStrategy
	{
		public const string ActionDecode = "com.standin.scanner.ACTION_DECODE";
		readonly BarcodeReceiver _receiver;

		public StandInTerminal(Context context) : base(context)
		{
			_receiver = new BarcodeReceiver(this);
			TurnOnScanner(null);
		}

		protected override void SetScanner(bool on)
		{
			if (on)
				Context.RegisterReceiver(_receiver, new IntentFilter(ActionDecode));
			else
				Context.UnregisterReceiver(_receiver);
		}

		public IEnumerable<KeyEvent> GetActualEvents(KeyEvent keyEvent)
		{
			yield return new KeyEvent(keyEvent.Action, keyEvent.KeyCode);
		}
	}
}
