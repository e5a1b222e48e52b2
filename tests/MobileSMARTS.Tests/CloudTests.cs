/*
 * Tests of cloud bases. Run builds the whole scene on a fresh device: server base c1 with users
 * Ann and Bob, a password file for Ann, settings pointed at the live server, and a client
 * registration for device dev-1 stored beside the local c1 entry. It can then revoke that
 * registration before the launcher starts. The last test checks DeviceCipher in-process, with a
 * token built the same way the app must read it.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Alnotor.Licensing;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class CloudTests
	{
		static string Run(string script, bool revoke, bool withClassicBase = false)
		{
			using var device = new Device();
			var data = Path.Combine(device.Data, "server");
			var folder = Directory.CreateDirectory(Path.Combine(data, "bases", "c1", "Configuration")).FullName;
			File.WriteAllText(Path.Combine(folder, "Configuration.xml"), "<environment id='acme'><warehouse id='1' name='Acme depot'/><documentType name='Acme receipt'/><group name='G'/>"
				+ "<user id='1' name='Ann' group='G' warehouses='1'/><user id='2' name='Bob' group='G' warehouses='1'/></environment>");
			// The stored line is "Ann:" plus the MD5 of "pw". The refused-token test logs in by
			// typing Ann and pw.
			File.WriteAllText(Path.Combine(data, "bases", "c1", "auth.txt"), "Ann:" + Alnotor.Infrastructure.MD5.Hash("pw"));
			var (server, url) = Device.StartServer(data);
			try
			{
				File.WriteAllText(Path.Combine(device.Data, "android_id"), "dev-1");
				var settings = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml")).Replace("http://127.0.0.1:5080", url);
				File.WriteAllText(Path.Combine(Directory.CreateDirectory(device.MainPath).FullName, "settings.xml"), settings);
				var bases = Path.Combine(device.MainPath, "Documents");
				// The local c1 entry has no server address or configuration copy; what the app
				// gets comes from the stored cloud info and the server.
				File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(bases, "c1")).FullName, "AppInfo.xml"), "<AppInstance Id='c1' Name='Cloud c1'/>");
				if (withClassicBase)
					File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(bases, "b2")).FullName, "AppInfo.xml"), "<AppInstance Id='b2' Name='Base b2'/>");
				using var http = new HttpClient();
				// EnsureSuccessStatusCode stops the test here if the server refuses the
				// registration.
				var info = http.PostAsync(url + "/cloud/c1/clients?device=dev-1", null).Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
				File.WriteAllText(Path.Combine(bases, "c1", "CloudLiteBaseInfo.json"), info);
				if (revoke)
					File.Delete(Path.Combine(data, "bases", "c1", "clients.txt"));
				var (code, output) = device.Run("tap Accept\n" + script, "--grant", "all");
				Assert.True(code == 0 && !output.Contains("FATAL EXCEPTION"), output);
				return output;
			}
			finally
			{
				server.Kill();
			}
		}

		[Fact]
		public void CloudBaseOpensWithItsTokenAndAUserLogsIn()
		{
			// withClassicBase adds local base b2, so a base list appears and c1 is opened by
			// tapping it.
			Run("expect Base b2\ntap Cloud c1\nexpect Scan your barcode\ntype Bob\ntap OK\nexpect Acme receipt", false, true);
		}

		[Fact]
		public void RefusedTokenAsksForAuthorizationThenOpensWithCredentials()
		{
			var output = Run("expect Authorization\nexpect Scan your barcode\ntype Ann\ntype pw\ntap OK\nexpect Acme receipt", true);
			// After the credentials are accepted, no Authorization text may appear past the last
			// echoed "> tap OK".
			Assert.DoesNotContain("Authorization", output[output.LastIndexOf("> tap OK")..]);
		}

		[Fact]
		public void TokenDecryptsOnlyForItsDevice()
		{
			// The token layout is a 12-byte nonce, then a 16-byte tag, then the ciphertext, all
			// Base64. The AES-GCM key is the SHA-256 of the device id text.
			var nonce = RandomNumberGenerator.GetBytes(12);
			byte[] text = Encoding.UTF8.GetBytes("base-1"), tag = new byte[16], cipher = new byte[text.Length];
			using (var aes = new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes("dev-1")), 16))
				aes.Encrypt(nonce, text, cipher, tag);
			var token = Convert.ToBase64String([.. nonce, .. tag, .. cipher]);
			Assert.Equal("base-1", DeviceCipher.DecryptForDevice(token, "dev-1"));
			// Another device id gives another key, so the GCM tag check fails. ThrowsAny also
			// accepts exceptions derived from CryptographicException.
			Assert.ThrowsAny<CryptographicException>(() => DeviceCipher.DecryptForDevice(token, "dev-2"));
		}
	}
}
