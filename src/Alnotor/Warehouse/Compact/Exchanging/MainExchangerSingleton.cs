namespace Alnotor.Warehouse.Compact.Exchanging
{
	/// <summary>The app's one exchanger with the server; it reports exchange progress to a display, if one is set.</summary>
	public class MainExchangerSingleton
	{
		public static MainExchangerSingleton Current { get; } = new MainExchangerSingleton();

		/// <summary>Where exchange progress goes; null: only the action bar indicator (DataStorage events).</summary>
		public object ProgressDisplay { get; private set; }

		public void InitExchangeProgressDisplay(object display)
		{
			ProgressDisplay = display;
		}
	}
}
