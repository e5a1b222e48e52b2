/*
 * Tests of starts driven by Android intents: deep links, another app's open request with a reply,
 * start after boot, and restoring after the app is killed. The launcher options --action, --uri
 * and --extra carry the intent. Link runs one deep link on a fresh device and reports whether base
 * b1 was saved locally.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class IntentTests
	{
		/// <summary>
		/// Ann has warehouses 1 and 2, so after her login a warehouse list shows "Annex"; Bob has
		/// none.
		/// </summary>
		const string Config = "<environment><warehouse id='1' name='Acme depot'/><warehouse id='2' name='Annex'/><group name='G'/><user id='1' name='Ann' group='G' warehouses='1,2'/><user id='2' name='Bob' group='G'/></environment>";

		static string Run(Device device, string script, params string[] options)
		{
			// Given options replace the default list entirely, so callers that add an action
			// repeat "--grant all".
			var (code, output) = device.Run(script, options.Length == 0 ? new[] { "--grant", "all" } : options);
			Assert.True(code == 0 && !output.Contains("FATAL EXCEPTION"), output);
			return output;
		}

		static bool Link(string uri, string then)
		{
			using var device = new Device();
			Run(device, "tap Accept\nexpect {Barcode 20000\n" + then, "--grant", "all", "--action", "android.intent.action.VIEW", "--uri", uri);
			// True only if the link made the app save base b1 under Documents.
			return Directory.Exists(Path.Combine(device.MainPath, "Documents", "b1"));
		}

		[Fact]
		public void LinkOpensTheBaseFromTheServerOrFallsBackToSelection()
		{
			var data = Directory.CreateTempSubdirectory("server").FullName;
			Directory.CreateDirectory(Path.Combine(data, "bases", "b1", "Configuration"));
			File.WriteAllText(Path.Combine(data, "bases", "b1", "AppInfo.xml"), "<AppInstance Id='b1' Name='Base b1'/>");
			File.WriteAllText(Path.Combine(data, "bases", "b1", "Configuration", "Configuration.xml"), Config);
			var (server, url) = Device.StartServer(data);
			try
			{
				var host = new Uri(url).Authority;
				const string ann = "type Ann\ntap OK\nexpect [Annex]\n";
				Assert.True(Link($"mobilesmarts://{host}/b1", ann));
				// Port 1 on loopback gives no server, so b1 must come from the second, alternate
				// host.
				Assert.True(Link($"mobilesmarts://127.0.0.1:1,{host}/b1", ann));
				// Base b9 is not on the server, so no b1 folder appears and the app falls back to
				// choosing a base.
				Assert.False(Link($"mobilesmarts://{host}/b9", "scan 1002\nexpect Storekeeper /\n"));
			}
			finally
			{
				server.Kill();
				// The server data is not under a device folder, so it is removed here.
				Directory.Delete(data, true);
			}
		}

		[Fact]
		public void AnotherAppOpensItsBaseAndDocumentAndGetsTheReply()
		{
			using var device = new Device();
			foreach (var id in new[] { "b2", "b3" })
			{
				var folder = Directory.CreateDirectory(Path.Combine(device.MainPath, "Documents", id)).FullName;
				File.WriteAllText(Path.Combine(folder, "AppInfo.xml"), $"<AppInstance Id='{id}' Name='Base {id}'/>");
				// Renaming the second warehouse per base makes the tapped "Annex b3" prove that
				// base b3 opened, as AppId asked.
				File.WriteAllText(Path.Combine(folder, "Configuration.xml"), Config.Replace("Annex", "Annex " + id));
			}
			var output = Run(device, "tap Accept\nexpect {Barcode 20000\ntype Ann\ntap OK\nexpect [Annex b3]\ntap Annex b3\nexpect Shipment: Order 7\ntap Close\nexpect [Change user]\n", "--grant", "all",
				"--action", "com.alnotor.mobilesmarts.OPEN", "--extra", "AppId=b3", "--extra", "IntentDocument=<document type='Shipment' name='Order 7'/>", "--extra", "IntentReply=com.other.REPLY");
			// The reply broadcast goes to the IntentReply action and carries the document back
			// with a generated id added.
			Assert.Matches("\\[broadcast\\] com.other.REPLY IntentDocument=<document id=\"\\w+\" type=\"Shipment\" name=\"Order 7\" />", output);
		}

		[Fact]
		public void AutoRunStartsTheAppAfterBoot()
		{
			using var device = new Device();
			const string boot = "--action android.intent.action.BOOT_COMPLETED";
			// Before SetAutoRun is set, a boot start must not open BaseForm.
			Assert.DoesNotContain("BaseForm", Run(device, "wait 1000\n", (boot + " --grant all").Split(' ')));
			Run(device, "tap Accept\nexpect {Barcode 20000\n", "--grant", "all", "--extra", "SetAutoRun=true");
			// After the second run set auto-run, the same boot start opens the app. "tap No"
			// answers its first prompt.
			Run(device, "tap No\nexpect {Barcode 20000\n", (boot + " --grant all").Split(' '));
		}

		[Fact]
		public void KilledAppComesBackWithItsDocumentWithinTwentyMinutes()
		{
			using var device = new Device();
			// Opens a stocktaking document and then kills the app while it is open.
			const string open = "expect [Stocktaking]\ntap Stocktaking\nexpect [Close]\nkill\n";
			Run(device, "tap Accept\nexpect {Barcode 20000\ntype Administrator\ntype 1\ntap OK\nexpect [Shop]\ntap Shop\n" + open);
			// The next start must come back inside the document; closing it leads to the main
			// screen and the document is opened and killed again.
			var output = Run(device, "expect Stocktaking: 20000\ntap Close\nexpect Administrator / Shop\n" + open);
			// The lookbehind skips echoed "expect Stocktaking:" lines, so only the app's own title
			// gives the id.
			var id = Regex.Match(output, "(?<!expect )Stocktaking: (\\w+)").Groups[1].Value;
			Assert.True(File.Exists(Path.Combine(device.MainPath, "Documents", "Demo", "Stocktaking", id + ".xml")));
			var state = Path.Combine(device.Data, "state.xml");
			// Sets StateTime in state.xml to 21 minutes ago, in ticks, past the twenty-minute
			// window.
			File.WriteAllText(state, Regex.Replace(File.ReadAllText(state), "(k=\"StateTime\"[^>]*>)\\d+", "${1}" + DateTime.Now.AddMinutes(-21).Ticks));
			// With the stale state, the start must not restore the document.
			Assert.DoesNotContain("Stocktaking:", Run(device, "expect {Barcode 20000\n"));
		}
	}
}
