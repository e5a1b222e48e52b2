/*
 * Starts GPS updates once per process and logs each position reported.
 */
using Android.Locations;

namespace Alnotor.Warehouse.Compact.Services
{
	/// <summary>GPS tracking, started at start-up when the app's Config asks for it (NeedAutoStartGPS).</summary>
	public static class GeoLocationService
	{
		/// <summary>
		/// Set before registering, so later Start calls return at once.
		/// </summary>
		static bool _started;

		public static void Start()
		{
			if (_started)
				return;
			_started = true;
			var manager = (LocationManager)Alnotor.CompactForms.Common.Context.GetSystemService(Android.Content.Context.LocationService);
			// Posted to the main looper, which receives the listener callbacks; updates come at
			// least 10000 ms and 10 m apart.
			new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => manager.RequestLocationUpdates(LocationManager.GpsProvider, 10000, 10, new Listener()));
			Log.Write("GPS tracking started", Log.LogType.Info);
		}

		class Listener : Java.Lang.Object, ILocationListener
		{
			public void OnLocationChanged(Location location) => Log.Write(System.FormattableString.Invariant($"GPS position: {location.Latitude}, {location.Longitude}"), Log.LogType.Info);
		}
	}
}
