/*
 * Sends queued statistics entries as one JSON batch to StatisticsServerUrl/statistics. A timer
 * sends every minute, starting one minute after Start, and Stop sends one last time. A failed
 * batch goes back into the queue for the next send.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using Alnotor.Infrastructure.Data;
using Alnotor.Warehouse.Compact.Statistics.Elastic;

namespace Alnotor.Warehouse.Compact.Statistics
{
	/// <summary>Sends the statistics queue to StatisticsServerUrl/statistics every minute and on Stop.</summary>
	public static class StatisticsManager
	{
		static Timer _timer;

		public static void Start()
		{
			_timer ??= new Timer(_ => Send(), null, 60000, 60000);
		}

		public static void Stop()
		{
			_timer?.Dispose();
			_timer = null;
			Send();
		}

		static void Send()
		{
			var batch = new List<Dictionary<string, object>>();
			// Drains only what is queued now; entries added during the send wait for the next one.
			while (ElasticStatisticSender.Queue.TryDequeue(out var message))
				batch.Add(message);
			if (batch.Count == 0)
				return;
			try
			{
				DataStorage.Invoke("Statistics", () =>
				{
					using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
					// Each send uses a 10 s timeout, and a non-success status counts as a failure.
					using var response = client.Send(new HttpRequestMessage(HttpMethod.Post, MainApp.Configuration.AppSettings["StatisticsServerUrl"].TrimEnd('/') + "/statistics") { Content = JsonContent.Create(batch) });
					return response.EnsureSuccessStatusCode();
				});
			}
			catch (Exception ex)
			{
				Log.Write("Statistics not sent", ex, Log.LogType.Warning);
				// Failed entries rejoin the queue behind any entries added in the meantime.
				batch.ForEach(ElasticStatisticSender.Queue.Enqueue);
			}
		}
	}
}
