/*
 * Tests of crash handling, kiosk mode and slow server calls. The first two tests run the launcher
 * twice on one device folder, so the second run sees what the first left: a missing clean end,
 * log.txt, and the SetAutoRun setting. The kiosk test checks the order of lock-task lines against
 * echoed commands. The last test calls DataStorage in-process and listens to its static events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Alnotor.Infrastructure.Data;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class CrashTests
	{
		[Fact]
		public void AfterAnUncleanEndTheAppAsksToSendLogsAndYesStoresThem()
		{
			using var device = new Device();
			using var server = new UpdateTests.Server(device);
			// The script's closing quit ends this first run, and no "Send the logs" prompt may
			// appear on a first start.
			var (_, output) = device.Run("tap Accept\nexpect [Menu] 20000", "--grant", "all");
			Assert.DoesNotContain("Send the logs", output);
			(_, output) = device.Run("expect Send the logs\ntap Yes\nexpect [Menu]", "--grant", "all");
			Assert.DoesNotContain("[expect failed]", output);
			// Assert.Single requires exactly one archive in the server's crashes folder, and it
			// must hold log.txt.
			using var archive = ZipFile.OpenRead(Assert.Single(Directory.GetFiles(Path.Combine(server.Data, "crashes"))));
			Assert.Contains(archive.Entries, e => e.Name == "log.txt");
		}

		[Fact]
		public void AnExceptionInAUiCallbackIsLoggedThenEndsTheAppOrRestartsItWithAutoRun()
		{
			using var device = new Device();
			// The "throw" script command raises the given text as an exception inside a UI
			// callback. The app must then exit with code 2 and write the message to log.txt.
			var (code, output) = device.Run("tap Accept\nexpect [Menu] 20000\nthrow Broken callback\nwait 5000", "--grant", "all");
			Assert.Equal(2, code);
			// Without auto-run, a crash schedules no alarm.
			Assert.DoesNotContain("[alarm]", output);
			Assert.Contains("Broken callback", File.ReadAllText(Path.Combine(device.MainPath, "log.txt")));
			(code, output) = device.Run("expect [Menu] 20000\nthrow Broken again\nwait 5000", "--grant", "all", "--extra", "SetAutoRun=true");
			Assert.Equal(2, code);
			Assert.Matches(@"\[alarm\] .*BaseForm crash=True", output);
			Assert.Contains("Broken again", File.ReadAllText(Path.Combine(device.MainPath, "log.txt")));
		}

		[Fact]
		public void KioskHomeAppLocksTheFirstFormAndExitUnlocks()
		{
			using var device = new Device();
			Directory.CreateDirectory(device.MainPath);
			File.WriteAllText(Path.Combine(device.MainPath, "settings.xml"),
				File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml")).Replace("\"kiosk\" value=\"false\"", "\"kiosk\" value=\"true\""));
			var (code, output) = device.Run("tap Accept\nexpect {Barcode or name} 20000\ntype Administrator\ntype 1\ntap OK\nexpect [Shop]\ntap Shop\nexpect [Exit]\ntap Exit\nwait 5000",
				"--grant", "all", "--home", "com.alnotor.android.MobileSMARTS.v3");
			Assert.Equal(0, code);
			// InRange from 0 requires "[lock task] on" to be present and printed before the login
			// is typed.
			Assert.InRange(output.IndexOf("[lock task] on"), 0, output.IndexOf("> type Administrator"));
			// Lock task must be switched off only after Exit is tapped.
			Assert.True(output.IndexOf("[lock task] off") > output.IndexOf("> tap Exit"));
		}

		[Fact]
		public void ServerCallOver6SecondsRaisesWaitingThenTheAnswer()
		{
			// The GUID makes the message unique, so the handlers ignore events raised by other
			// tests through these static events.
			string message = "CheckConnection " + Guid.NewGuid();
			var seen = new List<string>();
			EventHandler<ExchangeEventArgs> started = (s, e) => { if (e.Message == message) seen.Add("started"); };
			// Records the MessageState and adds " 6s" when TimeSpent is at least 6000 ms. With a
			// 6500 ms call, the expected states are "End 6s" and then "Received 6s".
			EventHandler<ExchangeEventArgs> waiting = (s, e) => { if (e.Message == message) seen.Add(e.MessageState + (e.TimeSpent >= 6000 ? " 6s" : "")); };
			EventHandler<ExchangeEventArgs> finished = (s, e) => { if (e.Message == message) seen.Add("finished"); };
			DataStorage.Started += started;
			DataStorage.WaitingInvokeResult += waiting;
			DataStorage.Finished += finished;
			try
			{
				Assert.Equal(42, DataStorage.Invoke(message, () => { Thread.Sleep(6500); return 42; }));
				Assert.Equal(new[] { "started", "End 6s", "Received 6s", "finished" }, seen);
				// An exception from the call is rethrown to the caller unchanged in type.
				Assert.Throws<TimeoutException>(() => DataStorage.Invoke<int>(message, () => throw new TimeoutException()));
			}
			finally
			{
				// The events are static, so the handlers must be removed even when an assert
				// fails.
				DataStorage.Started -= started;
				DataStorage.WaitingInvokeResult -= waiting;
				DataStorage.Finished -= finished;
			}
		}
	}
}
