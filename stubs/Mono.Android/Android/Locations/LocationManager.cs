// Stand-in for the Android platform (host), not Android itself: the device's position comes from DIR/location.txt ("LATITUDE,LONGITUDE"), delivered once when updates are requested; without the file nothing is delivered.
using System.Globalization;
using System.IO;

namespace Android.Locations
{
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";

		public void RequestLocationUpdates(string provider, long minTimeMs, float minDistanceM, ILocationListener listener)
		{
			var file = Path.Combine(Android.App.Host.Data, "location.txt");
			if (!File.Exists(file))
				return;
			var at = File.ReadAllText(file).Split(',');
			var location = new Location(provider) { Latitude = double.Parse(at[0], CultureInfo.InvariantCulture), Longitude = double.Parse(at[1], CultureInfo.InvariantCulture) };
			new Android.OS.Handler().Post(() => listener.OnLocationChanged(location));
		}
	}
}
