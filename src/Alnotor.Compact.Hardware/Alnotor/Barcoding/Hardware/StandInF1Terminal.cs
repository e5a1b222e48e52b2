namespace Alnotor.Barcoding.Hardware
{
	/// <summary>A stand-in terminal whose keypad's own Enter key is F1.</summary>
	public class StandInF1Terminal : StandInTerminal
	{
		public StandInF1Terminal(Android.Content.Context context) : base(context)
		{
		}

		public override int? CustomEnterKeyCode => (int)Android.Views.Keycode.F1;
	}
}
