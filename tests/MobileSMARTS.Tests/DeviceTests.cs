/*
 * Tests of barcode hardware integration. End-to-end runs pick a device with --model, --keypad and
 * --package and read the output and log.txt. RunWithServer also serves integration files from a
 * temporary server folder. The in-process tests run IntegrationFilesManager.Parse and
 * IntegrationSearchManager over fixed device facts through Define, plus WiFi barcode parsing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Alnotor.Warehouse.Compact.Integration;
using Alnotor.Warehouse.Compact.Utils;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class DeviceTests
	{
		/// <summary>
		/// Start accepts the first screen and Login waits up to 20000 ms for the login prompt.
		/// Camera answers the OK prompt and then allows the permission request.
		/// </summary>
		const string Start = "expect Accept\ntap Accept\n", Login = "expect Scan your barcode 20000\n", Camera = "expect [OK]\ntap OK\nexpect Allow\ntap Allow\n";

		/// <summary>
		/// Read after a run ends, so it sees everything that run logged.
		/// </summary>
		static string Log(Device device) => File.ReadAllText(Path.Combine(device.MainPath, "log.txt"));

		[Fact]
		public void DefaultDeviceOpensWiFiBarcodesAndPassesOthersToTheForm()
		{
			using var device = new Device();
			// While the screen is off, "scan off" must not reach the form; after SCREEN_ON, "scan
			// nobody" does. A WiFi code without S fails with an empty network name, and one naming
			// Depot connects.
			var (_, output) = device.Run(Start + Login + "broadcast android.hardware.usb.action.USB_STATE connected=true\nbroadcast android.intent.action.SCREEN_OFF\nscan off\nbroadcast android.intent.action.SCREEN_ON\nscan nobody\nexpect } nobody\nscan WIFI:T:WPA;P:x;;\nexpect Network:\ntap Connect\nexpect [OK]\ntap OK\nscan WIFI:S:Depot;T:WPA;P:secret;;\nexpect Network: Depot\ntap Connect\nexpect Connected");
			Assert.DoesNotContain("} off", output);
			Assert.Contains("[wifi] connected to \"Depot\"", output);
			// Quotes the empty SSID of the code that has no S field.
			Assert.Contains("Cannot connect to ''", output);
			Assert.Contains("USB connected", Log(device));
			// With no --model, the default device is served by the StandInTerminal class.
			Assert.Contains("Using class 'Alnotor.Barcoding.Hardware.StandInTerminal'", Log(device));
		}

		[Fact]
		public void GpsTrackingLogsThePositionOfTheDevice()
		{
			using var device = new Device();
			Directory.CreateDirectory(device.MainPath);
			// NeedAutoStartGPS in Config.xml starts tracking at launch, and location.txt supplies
			// the position "55.7512,37.6184".
			File.WriteAllText(Path.Combine(device.MainPath, "Config.xml"), "<config><NeedAutoStartGPS>true</NeedAutoStartGPS></config>");
			File.WriteAllText(Path.Combine(device.Data, "location.txt"), "55.7512,37.6184");
			device.Run(Start + Login);
			// The logged form puts a space after the comma.
			Assert.Contains("GPS position: 55.7512, 37.6184", Log(device));
		}

		[Fact]
		public void CancelledKeysOfTheKeypadReachTheFormAsActualOnes()
		{
			using var device = new Device();
			// With --keypad cancelled, Enter still reaches the login form; the empty login then
			// gives the wrong-user toast.
			var (_, output) = device.Run(Start + Login + "key Enter\nwait 300", "--keypad", "cancelled");
			Assert.Contains("[toast] Wrong user or password", output);
		}

		[Fact]
		public void OwnEnterKeyOfTheDeviceWorksAsEnter()
		{
			using var device = new Device();
			// Model ST-K1's own F1 key must act as Enter, giving the same toast.
			var (_, output) = device.Run(Start + Login + "key F1\nwait 300", "--model", "ST-K1");
			Assert.Contains("[toast] Wrong user or password", output);
		}

		[Fact]
		public void DeviceWithoutEntryScansWithTheCameraWhilePreviewShows()
		{
			using var device = new Device();
			// "Phone X" has no integration, so scanning uses the camera. "scan early", sent before
			// Scan is tapped, must not reach the form. After the tap and a rotation the WiFi code
			// is read.
			var (_, output) = device.Run(Start + Camera + Login + "scan early\nkey Enter\nwait 500\ntap Scan\nrotate\nscan WIFI:S:Depot;;\nexpect Network: Depot", "--model", "Phone X", "--keypad", "cancelled");
			Assert.DoesNotContain("} early", output);
			Assert.DoesNotContain("Wrong user", output);
			Assert.Contains("Network: Depot", output);
			Assert.Contains("Integration not found", Log(device));
		}

		/// <summary>Runs the launcher with the AppServer serving the files (name, content) from DATA/integrations.</summary>
		static (int, string) RunWithServer(Device device, string script, (string Name, string Text)[] files, params string[] options)
		{
			// The server folder is a separate temp directory, not under device.Data, so the
			// device's Dispose does not delete it.
			var data = Directory.CreateTempSubdirectory("server").FullName;
			Directory.CreateDirectory(Path.Combine(data, "integrations"));
			foreach (var file in files)
				File.WriteAllText(Path.Combine(data, "integrations", file.Name), file.Text);
			var (server, url) = Device.StartServer(data);
			try
			{
				Directory.CreateDirectory(device.MainPath);
				// Points the app at the live server by replacing the shipped address, as
				// CloudTests does.
				var settings = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml")).Replace("http://127.0.0.1:5080", url);
				File.WriteAllText(Path.Combine(device.MainPath, "settings.xml"), settings);
				// The script and options pass to Device.Run unchanged; no "tap Accept" is added,
				// so callers include Start.
				return device.Run(script, options);
			}
			finally
			{
				server.Kill();
			}
		}

		[Fact]
		public void MissingPluginIsDownloadedAndInstalled()
		{
			using var device = new Device();
			// ST-P1 needs a plugin that is not installed, so the app asks to download it. "Yes"
			// fetches the APK, whose file name and APK MIME type show in the output, and the file
			// is kept under Plugins.
			var (_, output) = RunWithServer(device, Start + "expect Download? 20000\ntap Yes\nexpect Scan your barcode 20000", new[] { ("StandInPlugin.apk", "apk") }, "--model", "ST-P1");
			Assert.Contains("StandInPlugin.apk application/vnd.android.package-archive", output);
			Assert.True(File.Exists(Path.Combine(device.MainPath, "Plugins", "StandInPlugin.apk")));
		}

		[Fact]
		public void DownloadedIntegrationsFileServesTheNextStart()
		{
			using var device = new Device();
			// model 'phone x' is lower case yet is meant for "Phone X", so the model match ignores
			// case, as "model='M1'" also shows below.
			var file = ("DeviceIntegrations.xml", "<integrations><dll model='phone x' className='Alnotor.Barcoding.Hardware.StandInTerminal'/></integrations>");
			RunWithServer(device, Start + Camera.Replace("tap Allow", "tap Deny") + Login + "tap Scan\nwait 1000", new[] { file }, "--model", "Phone X");
			// On the first start the downloaded file does not serve yet. The camera is denied
			// (Deny replaces Allow), so the camera error is logged too.
			Assert.Contains("Integration not found", Log(device));
			Assert.Contains("Fail to connect to camera service", Log(device));
			// The second start runs without the server, answers the crash-logs prompt with No, and
			// must use the class named in the file downloaded before.
			device.Run("expect Crash logs\ntap No\n" + Login, "--model", "Phone X");
			Assert.Contains("Using class 'Alnotor.Barcoding.Hardware.StandInTerminal'", Log(device));
		}

		[Fact]
		public void InstalledPluginConnectsAndScans()
		{
			using var device = new Device();
			// --package marks the plugin as installed, so ST-P1 connects without a download.
			var (_, output) = device.Run(Start + Login + "scan WIFI:S:Depot;;\nexpect Network: Depot", "--model", "ST-P1", "--package", "com.standin.plugin");
			Assert.Contains("Network: Depot", output);
			Assert.Contains("Plugin load OK", Log(device));
		}
		/// <summary>
		/// Wraps the entries in the root element.
		/// </summary>
		static DeviceIntegration[] Parse(string entries) => IntegrationFilesManager.Parse(new MemoryStream(Encoding.UTF8.GetBytes("<integrations>" + entries + "</integrations>")));

		static DeviceIntegration Define(string entries, string model = "m1")
		{
			// The fixed device: manufacturer acme, brand brand1, SDK 30, firmware "fw-2.1",
			// installed package com.x, app version 3.5. The model defaults to m1.
			var found = IntegrationSearchManager.FindPossibleIntegrations(Parse(entries), model, "acme", "brand1", 30, "fw-2.1", new[] { "com.x" }, new Version(3, 5));
			// Gives null when nothing fits, which the criterion test counts as no match.
			return IntegrationSearchManager.DefineIntegration(found, model, "acme");
		}

		[Theory]
		[InlineData("model='M1'", true)]
		[InlineData("model='m2'", false)]
		[InlineData("manufacturer='acme'", true)]
		[InlineData("manufacturer='other'", false)]
		[InlineData("brand='brand1'", true)]
		[InlineData("brand='b2'", false)]
		[InlineData("minSdk='30' maxSdk='30'", true)]
		[InlineData("minSdk='31'", false)]
		[InlineData("maxSdk='29'", false)]
		[InlineData("firmware='2.1'", true)]
		[InlineData("firmware='3.0'", false)]
		[InlineData("package='com.x'", true)]
		[InlineData("package='com.y'", false)]
		[InlineData("minAppVersion='3.0' maxAppVersion='3.5'", true)]
		[InlineData("minAppVersion='4.0'", false)]
		[InlineData("maxAppVersion='3.4'", false)]
		public void EachCriterionMustHold(string criteria, bool matches)
		{
			// Traced bounds: minSdk and maxSdk of 30 both match SDK 30, so both ends are
			// inclusive, and the same holds for app versions 3.0 to 3.5. Firmware "2.1" matches
			// the device's "fw-2.1", while "3.0" does not.
			Assert.Equal(matches, Define("<dll className='A' " + criteria + "/>") != null);
		}

		[Fact]
		public void ClosestMatchWins()
		{
			const string entries = "<dll className='Maker' manufacturer='acme'/><dll className='MakerSdk' manufacturer='acme' minSdk='21'/>"
				+ "<dll className='Model' model='m1'/><dll className='Both' model='m1' manufacturer='acme'/><plugin intent='p' model='m9' manufacturer='acme'/>";
			// For m1, Both fits model and manufacturer and beats entries that fit only one.
			Assert.Equal("Both", ((DllDeviceIntegration)Define(entries)).ClassName);
			// For m5 only manufacturer entries fit, and MakerSdk, with one more criterion met,
			// beats Maker.
			Assert.Equal("MakerSdk", ((DllDeviceIntegration)Define(entries, "m5")).ClassName);
			// For m9 the plugin entry fits model and manufacturer and is chosen over the dll
			// entries.
			Assert.Equal("p", ((PluginDeviceIntegration)Define(entries, "m9")).IntentName);
		}

		[Fact]
		public void WiFiBarcodeFieldsUnescape()
		{
			// The lower-case "wifi:" prefix is accepted, and backslash escapes are removed from
			// values, so "My\;Net" gives "My;Net".
			var data = new Alnotor.Barcoding.BarcodeData(@"wifi:T:WPA;S:My\;Net;P:p\:w;;");
			Assert.True(data.IsBarcodeWiFiConnection());
			Assert.Equal(("My;Net", "p:w"), (data.GetWiFiFields()["S"], data.GetWiFiFields()["P"]));
			// A plain product code is not a WiFi barcode.
			Assert.False(new Alnotor.Barcoding.BarcodeData("4600000000000").IsBarcodeWiFiConnection());
		}

		[Fact]
		public void ShippedFileNamesTheStandInDevice()
		{
			var all = IntegrationFilesManager.GetIntegrationsFromResources();
			// Device facts of the built-in test device, with no packages and app version 1.0.
			var found = IntegrationSearchManager.FindPossibleIntegrations(all, "standin device", "standin", "standin", 33, "", new string[0], new Version(1, 0));
			var dll = (DllDeviceIntegration)IntegrationSearchManager.DefineIntegration(found, "standin device", "standin");
			// The class the shipped file names must exist in the assembly that holds
			// MobileComputer.
			Assert.NotNull(typeof(Alnotor.Barcoding.Hardware.MobileComputer).Assembly.GetType(dll.ClassName));
			// The shipped file holds exactly one plugin entry.
			Assert.Single(all.OfType<PluginDeviceIntegration>());
		}
	}
}
