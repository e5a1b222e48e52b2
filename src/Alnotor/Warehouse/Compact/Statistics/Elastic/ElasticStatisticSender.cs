/*
 * Collects statistics entries in a thread-safe queue that StatisticsManager drains.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Statistics.Elastic
{
	/// <summary>Queues statistics messages; StatisticsManager sends the queue.</summary>
	public static class ElasticStatisticSender
	{
		internal static readonly ConcurrentQueue<Dictionary<string, object>> Queue = new ConcurrentQueue<Dictionary<string, object>>();

		public static void SendMessage(string message, string level, string template, Dictionary<string, object> data)
		{
			// Stamps each entry with the UTC time and app id at enqueue time; data is stored as
			// given, not copied.
			Queue.Enqueue(new Dictionary<string, object>
			{
				["time"] = DateTime.UtcNow,
				["appId"] = MainApp.ApplicationId,
				["message"] = message,
				["level"] = level,
				["template"] = template,
				["data"] = data
			});
		}
	}
}
