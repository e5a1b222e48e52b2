namespace Alnotor.Warehouse.Compact.Exchanging
{
	/// <summary>The app's one exchanger with the server; exchange progress shows only as the action bar indicator (DataStorage events).</summary>
	public class MainExchangerSingleton
	{
		public static MainExchangerSingleton Current { get; } = new MainExchangerSingleton();

		/// <summary>Where exchange progress would go besides the action bar indicator; no other display exists, so the display is not kept.</summary>
		public void InitExchangeProgressDisplay(object display)
		{
		}
	}
}
