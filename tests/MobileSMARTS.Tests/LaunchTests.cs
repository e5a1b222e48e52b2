/*
 * Drives the app through scripted device sessions to check the privacy-policy gate, the storage
 * permission prompts and the first-run copy of the shipped settings file. Each test makes its own
 * Device in a using block and sends Run a newline-separated script of expect and tap steps. It
 * then checks the exit code, the captured output or files left in the device's folders.
 */
using System.IO;
using Xunit;

namespace MobileSMARTS.Tests
{
	/// <summary>The first screens, driven through the launcher as a user does.</summary>
	public class LaunchTests
	{
		[Fact]
		public void DeclinedPolicyShowsToastAndEndsTheApp()
		{
			using var device = new Device();
			// Declining must end the app through a toast and a normal exit, so the script waits
			// for the exit marker instead of another screen.
			var (code, output) = device.Run("expect Privacy policy\ntap Decline\nexpect [exit 5000");
			Assert.Contains("[toast] You cannot continue without accepting privacy policy!", output);
			Assert.Contains("[exit 0]", output);
			Assert.Equal(0, code);
		}

		[Fact]
		public void AcceptedPolicyAsksForStorageThenStartsAndIsNotAskedAgain()
		{
			using var device = new Device();
			// The explanation dialog comes first, then the system prompt for the storage
			// permission, and only after both does the scan screen appear.
			var (code, output) = device.Run("tap Accept\nexpect permission to access files\ntap OK\nexpect WRITE_EXTERNAL_STORAGE\ntap Allow\nexpect Scan your barcode\npause", "--sdk", "28");
			Assert.True(code == 0 && !output.Contains("FATAL EXCEPTION"), output);
			// Acceptance is stored in the shared preferences XML, which the second Run on the same
			// device reads back.
			Assert.Contains("privacyPolicyAccepted\" value=\"true\"", File.ReadAllText(Path.Combine(device.Data, "shared_prefs", "com.alnotor.android.MobileSMARTS.v3_preferences.xml")));
			(code, output) = device.Run("expect Scan your barcode\npause", "--sdk", "28");
			Assert.DoesNotContain("Privacy policy", output);
			Assert.True(code == 0 && !output.Contains("FATAL EXCEPTION"), output);
		}

		[Fact]
		public void ShippedSettingsAreCopiedOnlyWhenAbsent()
		{
			using var fresh = new Device();
			// The script stops at the splash screen, which is far enough for the shipped settings
			// to be written.
			fresh.Run("tap Accept\nexpect # Splash");
			Assert.Contains("ManagerServerUrl", File.ReadAllText(Path.Combine(fresh.MainPath, "settings.xml")));
			using var own = new Device();
			// A minimal settings.xml without ManagerServerUrl is written first, so its survival
			// shows that an existing file is not replaced by the shipped copy.
			Directory.CreateDirectory(own.MainPath);
			File.WriteAllText(Path.Combine(own.MainPath, "settings.xml"), "<configuration><appSettings><add key=\"kiosk\" value=\"false\"/></appSettings></configuration>");
			own.Run("tap Accept\nexpect # Splash");
			Assert.DoesNotContain("ManagerServerUrl", File.ReadAllText(Path.Combine(own.MainPath, "settings.xml")));
		}
	}
}
