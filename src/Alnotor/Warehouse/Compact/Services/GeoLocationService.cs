namespace Alnotor.Warehouse.Compact.Services
{
	/// <summary>GPS tracking, started at start-up when the app's Config asks for it (NeedAutoStartGPS).</summary>
	public static class GeoLocationService
	{
		static bool _started;

		public static void Start()
		{
			if (_started)
				return;
			_started = true;
			Log.Write("GPS tracking started", Log.LogType.Info);
		}
	}
}
