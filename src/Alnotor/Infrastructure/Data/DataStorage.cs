using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure.Data
{
	public static class DataStorage
	{
		public static Version LastServerVersion { get; set; }
		public static event EventHandler<ExchangeEventArgs> Finished;
		public static event EventHandler<ExchangeEventArgs> Started;
		public static event EventHandler<ExchangeEventArgs> WaitingInvokeResult;
	}
}
