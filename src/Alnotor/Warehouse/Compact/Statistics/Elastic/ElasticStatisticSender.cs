using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Statistics.Elastic
{
	public static class ElasticStatisticSender
	{
		public static void SendMessage(string message, string level, string template, Dictionary<string, object> data) { throw new System.NotImplementedException(); }
	}
}
