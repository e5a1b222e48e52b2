// Stand-in for the Android platform (host), not Android itself.
namespace Android.Net.Wifi
{
	public class WifiConfiguration : Java.Lang.Object
	{
		public string Ssid { get; set; }
		public string PreSharedKey { get; set; }
		public string[] WepKeys { get; set; }
	}
}
