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
			var server = Directory.CreateTempSubdirectory("server").FullName;
			using var process = UpdateTests.Serve(device, server);
			try
			{
				var (_, output) = device.Run("tap Accept\nexpect # BaseForm 20000", "--grant", "all");
				Assert.DoesNotContain("Send the logs", output);
				(_, output) = device.Run("expect Send the logs\ntap Yes\nexpect # Splash", "--grant", "all");
				Assert.DoesNotContain("[expect failed]", output);
				var zip = Assert.Single(Directory.GetFiles(Path.Combine(server, "crashes")));
				using var archive = ZipFile.OpenRead(zip);
				Assert.Contains(archive.Entries, e => e.Name == "log.txt");
			}
			finally
			{
				process.Kill();
				Directory.Delete(server, true);
			}
		}

		[Fact]
		public void ServerCallOver6SecondsRaisesWaitingThenTheAnswer()
		{
			string message = "CheckConnection " + Guid.NewGuid();
			var seen = new List<string>();
			EventHandler<ExchangeEventArgs> started = (s, e) => { if (e.Message == message) seen.Add("started"); };
			EventHandler<ExchangeEventArgs> waiting = (s, e) => { if (e.Message == message) seen.Add(e.MessageState + (e.TimeSpent >= 6000 ? " 6s" : "")); };
			EventHandler<ExchangeEventArgs> finished = (s, e) => { if (e.Message == message) seen.Add("finished"); };
			DataStorage.Started += started;
			DataStorage.WaitingInvokeResult += waiting;
			DataStorage.Finished += finished;
			try
			{
				Assert.Equal(42, DataStorage.Invoke(message, () => { Thread.Sleep(6500); return 42; }));
				Assert.Equal(new[] { "started", "End 6s", "Received 6s", "finished" }, seen);
				Assert.Throws<TimeoutException>(() => DataStorage.Invoke<int>(message, () => throw new TimeoutException()));
			}
			finally
			{
				DataStorage.Started -= started;
				DataStorage.WaitingInvokeResult -= waiting;
				DataStorage.Finished -= finished;
			}
		}
	}
}
