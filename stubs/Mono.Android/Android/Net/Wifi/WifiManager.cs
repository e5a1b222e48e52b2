// Stand-in for the Android platform (host), not Android itself: Wi-Fi; joining a network prints "[wifi] connected to SSID".
using System.Collections.Generic;
using Android.App;

namespace Android.Net.Wifi
{
	public class WifiManager : Java.Lang.Object
	{
		readonly List<WifiConfiguration> networks = new List<WifiConfiguration>();

		public int AddNetwork(WifiConfiguration config)
		{
			if (string.IsNullOrEmpty(config.Ssid?.Trim('"')))
				return -1;
			lock (networks)
				networks.Add(config);
			return networks.Count - 1;
		}

		public bool EnableNetwork(int netId, bool attemptConnect)
		{
			if (attemptConnect)
				Host.Print("[wifi] connected to " + networks[netId].Ssid);
			return true;
		}
	}
}
