using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact;
using Android.Views;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class StartupTests
	{
		const string Start = "expect Accept\ntap Accept\nexpect Allow\ntap Allow\nexpect [Scan] 20000\n";

		static void WriteStyle(Device device, string key, string value)
		{
			var settings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml"));
			settings.Root.Element("style").Add(new XElement("add", new XAttribute("key", key), new XAttribute("value", value)));
			Directory.CreateDirectory(device.MainPath);
			settings.Save(Path.Combine(device.MainPath, "settings.xml"));
		}

		[Fact]
		public void FirstStartShowsMainLayoutWithDrawer()
		{
			using var device = new Device();
			var (_, output) = device.Run(Start + "screen\ntap Menu\nexpect Check for updates\n");
			Assert.Contains("[Scan]", output);
			Assert.Contains("[Menu]", output);
			Assert.Contains("* Check for updates", output);
			Assert.True(File.Exists(Path.Combine(device.MainPath, "DeviceId.txt")));
		}

		[Fact]
		public void LandscapeSettingGivesLeftPanel()
		{
			using var device = new Device();
			WriteStyle(device, "ScreenOrientation", "Landscape");
			var (_, output) = device.Run(Start + "expect Check for updates\nscreen\n", "--screen", "1280x720");
			Assert.DoesNotContain("[Menu]", output.Substring(output.LastIndexOf("[Scan]")));
		}

		[Fact]
		public void RotateRebuildsLayout()
		{
			using var device = new Device();
			var (_, output) = device.Run(Start + "rotate\nexpect Check for updates\n");
			Assert.Contains("* Check for updates", output);
		}

		[Fact]
		public void HiddenActionBarSettingHidesToolbar()
		{
			using var device = new Device();
			WriteStyle(device, "ForceHideActionBar", "true");
			var (_, output) = device.Run(Start + "wait 500\nscreen\n");
			Assert.DoesNotContain("[Menu]", output.Substring(output.LastIndexOf("[Scan]")));
		}

		[Theory]
		[InlineData("3.2.0.0", "16")]
		[InlineData("99.0", "30")]
		public void FontSizesFromPreferencesAndReset(string lastVersion, string expectedList)
		{
			using var device = new Device();
			var package = (string)XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Attribute("package");
			var file = Path.Combine(device.Data, "shared_prefs", package + "_preferences.xml");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			var map = new XElement("map", new XElement("string", new XAttribute("name", "last_Version"), lastVersion));
			foreach (var key in new[] { "list", "normalSmall", "normal", "large" })
				map.Add(new XElement("int", new XAttribute("name", key), new XAttribute("value", 30)));
			map.Save(file);
			device.Run(Start);
			var list = XElement.Load(file).Elements("int").First(e => (string)e.Attribute("name") == "list");
			Assert.Equal(expectedList, (string)list.Attribute("value"));
		}

		[Fact]
		public void PrinterModelsWrittenOnFirstStart()
		{
			using var device = new Device();
			device.Run(Start);
			var file = Directory.GetFiles(device.Data, "PrinterModels.xml", SearchOption.AllDirectories).Single();
			Assert.Contains("<PrinterModels>", File.ReadAllText(file));
		}

		[Theory]
		[InlineData("3.3.0.12 beta", "3.3.0.12")]
		[InlineData("1.0", "1.0")]
		[InlineData(null, "0.0")]
		public void VersionOnlyKeepsNumbers(string version, string expected) => Assert.Equal(expected, MainApp.VersionOnly(version));

		[Theory]
		[InlineData(true, true, ViewStates.Visible, ViewStates.Gone)]
		[InlineData(false, false, ViewStates.Gone, ViewStates.Visible)]
		[InlineData(null, true, ViewStates.Gone, ViewStates.Visible)]
		[InlineData(null, false, ViewStates.Gone, ViewStates.Gone)]
		public void BottomBarSettingThenDeviceThenDefault(bool? hiding, bool device, ViewStates requested, ViewStates expected)
			=> Assert.Equal(expected, BottomBar.Resolve(hiding, device, requested));
	}
}
