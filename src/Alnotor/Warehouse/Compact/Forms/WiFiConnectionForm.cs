/*
 * Reads the Wi-Fi fields of the barcode kept in Session["BarcodeData"] when the form loads and
 * shows the network and its security type. Connect registers that network through Android's
 * WifiManager and enables it, then reports the outcome in a message box.
 */
using System;
using Alnotor.Barcoding;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Utils;
using Android.App;
using Android.Content;
using Android.Net.Wifi;

namespace Alnotor.Warehouse.Compact.Forms
{
	/// <summary>The Wi-Fi network of a scanned <c>WIFI:</c> barcode (Session["BarcodeData"]); Connect joins it.</summary>
	public class WiFiConnectionForm : Form
	{
		string _ssid, _security, _password;

		protected override void OnLoad()
		{
			var fields = ((BarcodeData)FormStack.Session["BarcodeData"]).GetWiFiFields();
			fields.TryGetValue("S", out _ssid);
			fields.TryGetValue("P", out _password);
			// A missing or empty T field counts as an open network, so Connect then sets no key.
			if (!fields.TryGetValue("T", out _security) || _security == "")
				_security = "nopass";
			Text = LR.Get("Wi-Fi connection");
			AddLabel(LR.Get("Network") + ": " + _ssid);
			AddLabel(LR.Get("Security") + ": " + _security);
			AddButton(LR.Get("Connect"), Connect);
			AddButton(LR.Get("Cancel"), Close);
		}

		void Connect()
		{
			// WifiConfiguration takes the SSID and text keys wrapped in double quotes; without
			// them the value would be read differently.
			var config = new WifiConfiguration { Ssid = "\"" + _ssid + "\"" };
			// WEP goes into the first WEP key slot, any type other than WEP or nopass (e.g. "WPA")
			// into PreSharedKey; the comparisons ignore case.
			if (string.Equals(_security, "WEP", StringComparison.OrdinalIgnoreCase))
				config.WepKeys = new[] { "\"" + _password + "\"" };
			else if (!string.Equals(_security, "nopass", StringComparison.OrdinalIgnoreCase))
				config.PreSharedKey = "\"" + _password + "\"";
			var wifi = (WifiManager)Application.Context.GetSystemService(Context.WifiService);
			int id = wifi.AddNetwork(config);
			// AddNetwork gives a negative id on failure, so EnableNetwork is skipped and joined
			// stays false; passing true asks the system to connect to it now.
			bool joined = id >= 0 && wifi.EnableNetwork(id, true);
			Log.Write($"Wi-Fi '{_ssid}': {(joined ? "connected" : "failed")}", Log.LogType.Info);
			MessageBox.Show(string.Format(joined ? LR.Get("Connected to '{0}'") : LR.Get("Cannot connect to '{0}'"), _ssid), LR.Get("Wi-Fi connection"));
			// On failure the form stays open, so the user can try again or cancel.
			if (joined)
				Close();
		}
	}
}
