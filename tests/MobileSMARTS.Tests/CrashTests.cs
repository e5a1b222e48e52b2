using System;
using System.Collections.Generic;
using System.Threading;
using Alnotor.Infrastructure.Data;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class CrashTests
	{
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
