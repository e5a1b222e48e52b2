/*
 * Tests of choosing and opening a base, mostly run end to end. Each such test makes a fresh Device
 * folder and writes base folders under Documents with Register. When a server is needed, Serve
 * lays out its data and wraps the work, so Register and Run must happen inside its callback while
 * the server is alive. Run then drives the launcher with a script and fails on a bad exit. The
 * last four tests call CheckUpdate, MSConnectionString and Config directly, with no process.
 */
using System;
using System.IO;
using System.Text;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;
using Alnotor.Warehouse.Compact.Services;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class BaseTests
	{
		/// <summary>
		/// One warehouse, one document type and one user; the end-to-end tests wait for "Acme
		/// receipt" as the sign that this configuration was loaded.
		/// </summary>
		const string Config = "<environment id='acme'><warehouse id='1' name='Acme depot'/><documentType name='Acme receipt'/><group name='G'/><user id='1' name='Ann' group='G' warehouses='1'/></environment>";

		/// <summary>
		/// Sends "tap Accept" before the script. The assert message is the whole output, so a
		/// failure shows the run; it fails on a nonzero exit code or on any "FATAL EXCEPTION" text,
		/// even when the exit code is 0.
		/// </summary>
		static string Run(Device device, string script)
		{
			var (code, output) = device.Run("tap Accept\n" + script, "--grant", "all");
			Assert.True(code == 0 && !output.Contains("FATAL EXCEPTION"), output);
			return output;
		}

		/// <summary>
		/// The server data sits under device.Data, so the device's Dispose deletes it too. The
		/// result of run is returned, and the finally kills the server even when run throws.
		/// </summary>
		static string Serve(Device device, string version, Func<string, string> run)
		{
			var data = Path.Combine(device.Data, "server");
			var folder = Directory.CreateDirectory(Path.Combine(data, "bases", "b1", "Configuration")).FullName;
			File.WriteAllText(Path.Combine(data, "bases", "b1", "AppInfo.xml"), "<AppInstance Id='b1' Name='Base b1'/>");
			File.WriteAllText(Path.Combine(folder, "Configuration.xml"), Config);
			File.WriteAllText(Path.Combine(folder, "BrandName.txt"), "Brand b1");
			// Without version.txt the server runs at its default version; the diagnostics test
			// passes "99.0".
			if (version != null)
				File.WriteAllText(Path.Combine(data, "version.txt"), version);
			var (server, url) = Device.StartServer(data);
			try
			{
				return run(url);
			}
			finally
			{
				server.Kill();
			}
		}

		static void Register(Device device, string id, string url, bool withCopy = false)
		{
			var folder = Directory.CreateDirectory(Path.Combine(device.MainPath, "Documents", id)).FullName;
			File.WriteAllText(Path.Combine(folder, "AppInfo.xml"), $"<AppInstance Id='{id}' Name='Base {id}' MSServerAddress='{new Uri(url).Authority}' DataServerUrl='{url}/data/{id}'/>");
			// withCopy adds a local Configuration.xml, giving the base a local copy next to its
			// server entry.
			if (withCopy)
				File.WriteAllText(Path.Combine(folder, "Configuration.xml"), Config);
		}

		[Fact]
		public void DemoBaseIsExtractedAndOpensAlone()
		{
			using var device = new Device();
			Run(device, "expect Scan your barcode");
			// The Demo folder is created by the run itself, since this device started empty.
			Assert.True(File.Exists(Path.Combine(device.MainPath, "Documents", "Demo", "AppInfo.xml")));
		}

		[Fact]
		public void TwoBasesAreListedAndTheTappedOneOpensFromTheServer()
		{
			using var device = new Device();
			var output = Serve(device, null, url =>
			{
				Register(device, "b1", url);
				Register(device, "b2", url, true);
				// b2 has a local copy and b1 does not, so b1's configuration and "Brand b1" can
				// only come from the server.
				return Run(device, "expect Base b2\ntap Base b1\nexpect Acme receipt\nscreen\ntap Change base\nexpect Base b2\ntap Base b2\nexpect Acme receipt");
			});
			Assert.Contains("Brand b1", output);
			// The output is sliced from the last echoed "> tap Base b2". Brand b1 must not show
			// after the switch to b2, so the first base's brand is not carried over.
			Assert.DoesNotContain("Brand b1", output[output.LastIndexOf("> tap Base b2")..]);
		}

		[Fact]
		public void StoppedServerOpensTheLastCopyOfTheOnlyNonDemoBase()
		{
			using var device = new Device();
			// Serve kills the server as soon as the callback returns the URL. Register and Run
			// therefore point at a port with nothing behind it.
			var url = Serve(device, null, url => url);
			Register(device, "b1", url, true);
			var demo = Directory.CreateDirectory(Path.Combine(device.MainPath, "Documents", "Demo")).FullName;
			// Copies the shipped demo AppInfo.xml so a Demo base exists beside b1. That leaves b1
			// as the only non-demo base, and it must open from its local copy.
			File.Copy(Path.Combine(AppContext.BaseDirectory, "Assets", "DemoBase", "AppInfo.xml"), Path.Combine(demo, "AppInfo.xml"));
			Run(device, "expect Acme receipt");
		}

		[Fact]
		public void CloudBaseOpenedOnceOpensFromItsLastCopyWhenTheServerIsDown()
		{
			using var device = new Device();
			// The launcher reads the device id from this file; it must match the device=dev-1
			// query of the registration below.
			File.WriteAllText(Path.Combine(device.Data, "android_id"), "dev-1");
			Serve(device, null, url =>
			{
				Register(device, "b1", url);
				using var http = new System.Net.Http.HttpClient();
				// Registers this device as a client of b1 on the server. The reply is stored as
				// the base's CloudLiteBaseInfo.json, as the app would keep it.
				var info = http.PostAsync(url + "/cloud/b1/clients?device=dev-1", null).Result.Content.ReadAsStringAsync().Result;
				File.WriteAllText(Path.Combine(device.MainPath, "Documents", "b1", "CloudLiteBaseInfo.json"), info);
				return Run(device, "expect Acme receipt");
			});
			// This second run comes after Serve killed the server. "tap No" answers the first
			// prompt, and the base must still open from the copy made by the first run.
			Run(device, "tap No\nexpect Acme receipt");
		}

		[Fact]
		public void ServerOfAnotherMajorVersionShowsDiagnostics()
		{
			using var device = new Device();
			Serve(device, "99.0", url =>
			{
				Register(device, "b1", url);
				// version.txt says 99.0, and the launcher must show a message quoting that
				// version.
				return Run(device, "expect The App Server (99.0) and the App");
			});
		}

		[Theory]
		[InlineData(CheckEntry.ServerToPCVersions, "3.1", "3.9", false)]
		[InlineData(CheckEntry.ServerToPCVersions, "3.1", "4.0", true)]
		[InlineData(CheckEntry.ServerToPCVersions, "3.1", "2.9", true)]
		[InlineData(CheckEntry.PCToServerMajorVersions, "3.1", "4.0", true)]
		[InlineData(CheckEntry.PCToServerMajorVersions, "3.1", "2.0", false)]
		[InlineData(CheckEntry.ServerToPCMajorVersions, "3.1", "2.0", true)]
		[InlineData(CheckEntry.ServerToPCMajorVersions, "3.1", "4.0", false)]
		public void VersionRules(CheckEntry entry, string app, string server, bool critical)
		{
			// Traced cases: ServerToPCVersions flags any change of major version either way (3.1
			// with 3.9 is fine, with 4.0 or 2.9 critical). PCToServerMajorVersions flags only a
			// higher server major (4.0 yes, 2.0 no). ServerToPCMajorVersions flags only a lower
			// one.
			Assert.Equal(critical, CheckUpdate.IsCriticalVersionDifference(entry, Version.Parse(app), Version.Parse(server)));
			// A null server version is never critical, whatever the rule.
			Assert.False(CheckUpdate.IsCriticalVersionDifference(entry, Version.Parse(app), null));
		}

		[Fact]
		public void ParsesLink()
		{
			// Comma-separated hosts: the first is MainHost and the rest become AltHosts in order.
			// A bracketed IPv6 host keeps its port, and the path after the slash is the base id.
			var link = MSConnectionString.Parse("mobilesmarts://10.0.0.5:8080,backup.local,[::1]:81/base-1", true);
			Assert.Equal(("mobilesmarts", "10.0.0.5:8080", "base-1"), (link.UrlScheme, link.MainHost, link.BaseIdentifierAsString));
			Assert.Equal(new[] { "backup.local", "[::1]:81" }, link.AltHosts);
			// A link with one host has HaveAltHosts false.
			Assert.False(MSConnectionString.Parse("mobilesmarts://host/b", true).HaveAltHosts);
		}

		[Theory]
		[InlineData("mobilesmarts://host")]
		[InlineData("mobilesmarts://host/")]
		[InlineData("mobilesmarts:///b")]
		[InlineData("mobilesmarts://host:port/b")]
		[InlineData("mobilesmarts://host,/b")]
		[InlineData("host/b")]
		public void MalformedLinkThrows(string url)
		{
			// The cases are: no base, an empty base, an empty host, a port that is not numeric, an
			// empty alternate host, and no scheme. With strict set to true each throws
			// FormatException; with false each gives null.
			Assert.Throws<FormatException>(() => MSConnectionString.Parse(url, true));
			Assert.Null(MSConnectionString.Parse(url, false));
		}

		[Fact]
		public void BasesOfAnotherAppTypeAreFiltered()
		{
			var config = new Alnotor.Warehouse.Compact.Config.Config(new MemoryStream(Encoding.UTF8.GetBytes("<config><AppTypeId>shop</AppTypeId></config>")));
			// With AppTypeId "shop" configured, a base of the same type passes, and so does one
			// with no type.
			Assert.False(config.IsAppFiltered(new AppInstanceInfo { AppTypeId = "shop" }));
			Assert.False(config.IsAppFiltered(new AppInstanceInfo()));
			// Only a base naming a different type is filtered out.
			Assert.True(config.IsAppFiltered(new AppInstanceInfo { AppTypeId = "office" }));
		}
	}
}
