/*
 * Checks the startup layout of the main screen: a Menu button with a drawer or a left panel,
 * orientation, style flags, font sizes from saved preferences, the printer model file and the
 * bottom bar rule. Most tests seed settings.xml with WriteStyle and run the Start script up to the
 * scan screen. They then inspect the text dump that Screen cuts from the last screen command. The
 * final theory calls BottomBar.Resolve directly, without a device.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alnotor.CompactForms;
using Android.Views;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class StartupTests
	{
		/// <summary>
		/// Accepts the policy and waits for the scan screen, which every device test here starts
		/// from.
		/// </summary>
		const string Start = "expect Accept\ntap Accept\nexpect Scan your 30000\n";

		/// <summary>
		/// keyValues holds key and value pairs. Each key must match exactly one element under style
		/// or Single throws, and an odd count runs past the array's end.
		/// </summary>
		static void WriteStyle(Device device, params string[] keyValues)
		{
			var settings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml"));
			for (int i = 0; i < keyValues.Length; i += 2)
				settings.Root.Element("style").Elements().Single(e => (string)e.Attribute("key") == keyValues[i]).SetAttributeValue("value", keyValues[i + 1]);
			Directory.CreateDirectory(device.MainPath);
			settings.Save(Path.Combine(device.MainPath, "settings.xml"));
		}

		/// <summary>
		/// Keeps the output from the last screen echo onward. It throws if no screen command ran.
		/// </summary>
		static string Screen(string output) => output.Substring(output.LastIndexOf("> screen"));

		[Fact]
		public void FirstStartShowsMainLayoutWithDrawer()
		{
			using var device = new Device();
			var output = device.Run("tap Accept\nexpect permission to access files\ntap OK\nexpect Allow\ntap Allow\nexpect Scan your 30000\nscreen\ntap Menu\nscreen\n", "--sdk", "28").Output;
			// The first dump, cut off where tap Menu begins, shows the closed drawer: a Menu
			// button, Login and no drawer items. The last dump shows the items after opening.
			int first = output.IndexOf("> screen");
			var closed = output.Substring(first, output.IndexOf("> tap Menu") - first);
			Assert.Contains("[Menu]", closed);
			Assert.DoesNotContain("[Scan]", closed);
			Assert.Contains("Login", closed);
			Assert.DoesNotContain("Check for updates", closed);
			Assert.Contains("* Check for updates", Screen(output));
			// First start also writes a device identifier file into the main folder.
			Assert.True(File.Exists(Path.Combine(device.MainPath, "DeviceId.txt")));
		}

		[Fact]
		public void LandscapeSettingGivesLeftPanel()
		{
			using var device = new Device();
			WriteStyle(device, "ScreenOrientation", "Landscape");
			// A landscape setting on a 1280x720 screen shows the drawer items as a left panel with
			// no Menu button.
			var screen = Screen(device.Run(Start + "screen\n", "--screen", "1280x720").Output);
			Assert.Contains("* Check for updates", screen);
			Assert.DoesNotContain("[Menu]", screen);
		}

		[Fact]
		public void FixedPortraitTurnsTheScreenAndRotateKeepsIt()
		{
			using var device = new Device();
			WriteStyle(device, "ScreenOrientation", "Portrait");
			var output = device.Run(Start + "screen\nrotate\nscreen\n", "--screen", "1280x720").Output;
			// The search runs from the first dump to the end, covering both dumps. The portrait
			// setting must keep the drawer hidden even after rotate.
			Assert.DoesNotContain("Check for updates", output.Substring(output.IndexOf("> screen")));
			Assert.Contains("[Menu]", Screen(output));
		}

		[Fact]
		public void RotateRebuildsLayout()
		{
			using var device = new Device();
			// Rotating the default screen gives the same left-panel layout as the landscape
			// setting.
			var screen = Screen(device.Run(Start + "rotate\nscreen\n").Output);
			Assert.Contains("* Check for updates", screen);
			Assert.DoesNotContain("[Menu]", screen);
		}

		[Fact]
		public void StyleSettingsHideActionBarAndShowBottomBar()
		{
			using var device = new Device();
			WriteStyle(device, "ForceHideActionBar", "true", "HideBottomBar", "false");
			var screen = Screen(device.Run(Start + "screen\n").Output);
			Assert.DoesNotContain("[Menu]", screen);
			Assert.Contains("[Enter]", screen);
		}

		[Theory]
		[InlineData("3.2.0.0", "16", "18")]
		[InlineData("99.0", "30", "27")]
		public void FontSizesFromPreferencesAndReset(string lastVersion, string expectedList, string normal)
		{
			using var device = new Device();
			// The preferences file name comes from the package attribute in the manifest, so it
			// follows any change to it.
			var package = (string)XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Attribute("package");
			var file = Path.Combine(device.Data, "shared_prefs", package + "_preferences.xml");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			// Seeds last_Version with the four font keys, normal at 27 and the others at 30, so a
			// reset is visible.
			var map = new XElement("map", new XElement("string", new XAttribute("name", "last_Version"), lastVersion));
			foreach (var key in new[] { "list", "normalSmall", "normal", "large" })
				map.Add(new XElement("int", new XAttribute("name", key), new XAttribute("value", key == "normal" ? 27 : 30)));
			map.Save(file);
			var output = device.Run(Start + "expect {Barcode or name}\n").Output;
			foreach (var view in new[] { "your name", "{Barcode or name}", "[OK]" })
				Assert.Contains(view + " (" + normal + "sp)", output);
			var list = XElement.Load(file).Elements("int").First(e => (string)e.Attribute("name") == "list");
			Assert.Equal(expectedList, (string)list.Attribute("value"));
		}

		[Fact]
		public void PrinterModelsWrittenOnFirstStart()
		{
			using var device = new Device();
			device.Run(Start);
			// Single requires exactly one such file anywhere under the data folder.
			var file = Directory.GetFiles(device.Data, "PrinterModels.xml", SearchOption.AllDirectories).Single();
			Assert.Contains("<PrinterModels>", File.ReadAllText(file));
		}

		/// <summary>
		/// Arguments are the setting (null when unset), the device flag, the requested state and
		/// the expected result. A set value wins: true gives Gone and false gives Visible. When
		/// unset, a true device gives Visible, and otherwise the requested state is kept.
		/// </summary>
		[Theory]
		[InlineData(true, true, ViewStates.Visible, ViewStates.Gone)]
		[InlineData(false, false, ViewStates.Gone, ViewStates.Visible)]
		[InlineData(null, true, ViewStates.Gone, ViewStates.Visible)]
		[InlineData(null, false, ViewStates.Gone, ViewStates.Gone)]
		public void BottomBarSettingThenDeviceThenDefault(bool? hiding, bool device, ViewStates requested, ViewStates expected)
			=> Assert.Equal(expected, BottomBar.Resolve(hiding, device, requested));
	}
}
